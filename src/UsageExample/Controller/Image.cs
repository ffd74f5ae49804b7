/*
 * Shows the first two files of the image repository's base folder as images.
 */
using System.IO;
using static ACL.MUI.DOM;
using ACL.UI.Manager;
using ACL.UI.React;

namespace UsageExample.Controller;

internal class ImageController
{
	public VNode Render()
	{
		// Needs at least two files there, or files[1] throws.
		var files = Directory.GetFiles(Application<Application>.Instance.ImageRepository.BaseFilePath);
		return Div(
			Application<Application>.Instance.ImageRepository.Image(files[0]),
			Application<Application>.Instance.ImageRepository.Image(files[1])
		);
	}
}
