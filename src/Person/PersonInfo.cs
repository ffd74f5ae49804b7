/*
 * Immutable record of a person's details, carried inside PersonAdded and PersonChanged events and
 * marked as a transfer object.
 */
using System;
using ACL.ES;
using ACL.Sys;
using ACL.Sys.Local;
using ACL.Units;

namespace UsageExample.BC.Person;

public record PersonInfo
(
	string FirstName,
	string LastName,
	DateOnly DateOfBirth,
	string Bio,
	bool IsCool,
	LocalizableString LocalizationTest,
	Weight Weight,
	Altitude FavouriteAltitude,
	TimeSpan FavouriteJumpDuration,
	string FavouriteColor
) : ITransferObject;
