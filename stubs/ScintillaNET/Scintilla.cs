// Stand-in for ScintillaNET 2.x, which is not available here: the editor is a plain multi-line text box; the
// lexing, folding, auto-completion, snippet and printing options are kept but do not change it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET
{
    public enum Lexer { Null, Sql }

    public class Lexing
    {
        public Lexer Lexer { get; set; }
        public string LexerName { get; set; }
        public string LineCommentPrefix { get; set; }
        public string StreamCommentPrefix { get; set; }
        public string StreamCommentSufix { get; set; }
    }

    public class AutoComplete
    {
        public char ImageSeparator { get; set; }
        public char ListSeparator { get; set; }
        public string ListString { get; set; }
        public int MaxHeight { get; set; }
        public List<string> List { get; } = new List<string>();
    }

    public class Folding
    {
        public bool IsEnabled { get; set; }
    }

    public class ConfigurationManager
    {
        public string Language { get; set; }
    }

    public class SnippetList : List<object>
    {
    }

    public class SnippetManager
    {
        public SnippetList List { get; } = new SnippetList();
    }

    public class PageSettings : System.Drawing.Printing.PageSettings
    {
    }

    public class Printing
    {
        public PageSettings PageSettings { get; } = new PageSettings();
    }

    public class Scintilla : TextBox, ISupportInitialize
    {
        /// <summary>
        /// As a TextBox it keeps the 32767-character MaxLength default for typed text, a limit
        /// Scintilla's editor does not have.
        /// </summary>
        public Scintilla()
        {
            Multiline = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            Font = new Font(FontFamily.GenericMonospace, 9f);
        }

        public Lexing Lexing { get; } = new Lexing();
        public AutoComplete AutoComplete { get; } = new AutoComplete();
        public Folding Folding { get; } = new Folding();
        public ConfigurationManager ConfigurationManager { get; } = new ConfigurationManager();
        public SnippetManager Snippets { get; } = new SnippetManager();
        public Printing Printing { get; } = new Printing();

        public void BeginInit() { }

        public void EndInit() { }
    }
}
