/*
 * A Register directive that names a user control file, such as
 * <%@ Register TagPrefix="wssuc" Src="~/_controltemplates/Welcome.ascx" %>. SrcToPath gives that
 * file as it stands in a solution package: "~/_controltemplates/My/Ctl.ascx" gives
 * "controltemplates\my\ctl.ascx", which template file references end with.
 */
namespace OBNOZO.Sdk.Web {
	public class ASPXRegisterControl {
		public HTMLParsableFile HTMLParsableFile { get; set; }

		public int LineNumber { get; set; }

		public string Src { get; set; }

		public string SrcToPath {
			get {
				return this.Src.ToLower().Replace("~/_controltemplates/", "controltemplates/").Replace("/_controltemplates/", "controltemplates/").Replace("/", "\\");
			}
		}
	}
}
