/*
 * Holds one line of display text; the setter stores the string exactly as given, and the
 * constructor sets nothing, so Text stays null until it is assigned.
 */
using VFDConfig.Macro;

namespace VFDConfig
{
    public class TextLine
    {
        #region Attributes
        private MacroCollection _UsedMacros;
        private string[] _TextParts;

        private string _Text;
        #endregion // Attributes

        public TextLine()
        {
        }

        #region Properties

        public string Text
        {
            get { return(_Text); }
            set { _Text = value; }
        }

	    #endregion // Properties
        #region Methods

        private void ParseText()
	    {
	    }
	    #endregion // Methods
    }
}
