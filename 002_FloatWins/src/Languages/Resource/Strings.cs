/*
 * Holds the English texts of the floating-bar dialogs as const fields. The compiler copies each
 * literal into every caller at build time, so a changed text only reaches other assemblies after
 * they are rebuilt.
 */
namespace Languages.Resource
{
    /// <summary>
    /// English texts of the floating-bar dialogs.
    /// </summary>
    public class Strings
    {
        public const string ButtonUndefined = "Undefined button";
        public const string tooltip_SelectZJ = "Select";
        public const string tooltip_ScreenCapture = "Screen capture";
        public const string tooltip_toolBox = "Toolbox";
        public const string tooltip_Cut = "Cut";
        public const string tooltip_Copy = "Copy";
        public const string tooltip_Paste = "Paste";
        public const string tooltip_Delete = "Delete";
        public const string tooltip_Shapes = "Shapes";
        public const string tooltip_CoverPanel = "Curtain";
        public const string ButtonAlreadyExists = "This button has already been added.";
        public const string tooltip_SaveSuccessfully = "Saved successfully.";
    }
}
