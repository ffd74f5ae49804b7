// Stand-in for the maker's ACL library (ACL.MUI): style names with the few CSS rules the page carries, enums and file tools.
using Microsoft.AspNetCore.StaticFiles;

namespace ACL.MUI;

public static class Styles
{
	public const string W8C = "W8C", W12C = "W12C", BallsContainer = "BallsContainer", AnimatedBall = "AnimatedBall",
		WrapperDivStyleBoolEditField = "WrapperDivStyleBoolEditField", StyleBoolEditField = "StyleBoolEditField";

	internal const string Css = ".row{display:flex;gap:.5em}.wrap{flex-wrap:wrap}.W8C{width:8em}.W12C{width:12em}"
		+ ".BallsContainer{display:flex;gap:.5em}.AnimatedBall{border-radius:50%;background:#9cf;padding:.5em}.StyleBoolEditField{margin:.5em}"
		+ ".s_1{flex:1}.s_2{flex:2}.s_3{flex:3}.s_4{flex:4}.s_5{flex:5}.s_6{flex:6}.sidebar button{display:block}.Primary{font-weight:bold}"
		+ ".info2 span{display:none}.info2:hover span{display:block}.error{color:red}";
}

public enum ButtonType { Primary, Success, Danger, Attention, Link, OutlinePrimary, OutlineSuccess, OutlineDanger, OutlineAttention, Action }

public enum SectionSize { _1 = 1, _2, _3, _4, _5, _6 }

[Flags]
public enum TimeDisplayModes { Hours = 1, Minutes = 2, Seconds = 4 }

public record MimeContent(string FileName, string ContentType, byte[] Content);

public static class Tools
{
	public static MimeContent GetMimeContent(string fileName, byte[] content) =>
		new(Path.GetFileName(fileName), new FileExtensionContentTypeProvider().TryGetContentType(fileName, out var type) ? type : "application/octet-stream", content);
}
