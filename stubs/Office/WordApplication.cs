// Stands in for Microsoft Word ("Word.Application"), which MSO.Word.Word drives by late binding
// when a report is passed to Word (HeatExchangerForm.ToWinWord). Interaction.CreateObject makes
// this class on Mono, where there is no COM. It holds only what that export reaches: made
// visible, it shows its document in a window, and its paste takes the RTF from the clipboard.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace OfficeStubs
{
    [ProgId("Word.Application")]
    public class WordApplication
    {
        internal readonly Form Window = new Form { Text = "Word", Size = new Size(900, 700) };
        internal WordDocument ActiveDocument;

        public WordApplication()
        {
            Documents = new WordDocuments(this);
            Selection = new WordSelection(this);
        }

        public object Visible
        {
            set { Window.Visible = Convert.ToBoolean(value); }
        }

        /// <summary>
        /// wdWindowState: 0 normal, 1 maximized, 2 minimized.
        /// </summary>
        public object WindowState
        {
            set
            {
                int state = Convert.ToInt32(value);
                Window.WindowState = state == 1 ? FormWindowState.Maximized
                    : state == 2 ? FormWindowState.Minimized : FormWindowState.Normal;
            }
        }

        public WordDocuments Documents { get; }

        /// <summary>
        /// The insertion point in the active document.
        /// </summary>
        public WordSelection Selection { get; }
    }

    public class WordDocuments
    {
        private readonly WordApplication app;
        private int count;

        internal WordDocuments(WordApplication app)
        {
            this.app = app;
        }

        /// <summary>
        /// A new empty document becomes the active one and takes the window.
        /// </summary>
        public WordDocument Add()
        {
            WordDocument doc = new WordDocument();
            app.Window.Controls.Clear();
            app.Window.Controls.Add(doc.Content);
            app.Window.Text = "Документ" + ++count + " - Word";
            app.ActiveDocument = doc;
            return doc;
        }
    }

    public class WordDocument
    {
        internal readonly RichTextBox Content = new RichTextBox { Dock = DockStyle.Fill };

        public object Saved { get; set; }
    }

    public class WordSelection
    {
        private readonly WordApplication app;

        internal WordSelection(WordApplication app)
        {
            this.app = app;
        }

        /// <summary>
        /// Inserts the clipboard's RTF, formatting and all, at the insertion point of the active
        /// document. The caller asks for exactly that (wdFormatOriginalFormatting).
        /// </summary>
        public void PasteAndFormat(object type)
        {
            // Mono's RichTextBox writes a character above U+00FF as \' and its code in upper-case
            // hex (\'422 for Т), which no RTF reader takes: such codes of U+0100-U+07FF (Cyrillic,
            // Greek) and U+2000-U+2FFF (dashes, math signs) become \u escapes first. Other writers
            // escape only bytes from 0x80, so this touches nothing of theirs.
            string rtf = Regex.Replace((string)Clipboard.GetData(DataFormats.Rtf), @"\\'(2[0-9A-F]{3}|[1-7][0-9A-F]{2})",
                m => "\\u" + Convert.ToInt32(m.Groups[1].Value, 16) + "?");
            app.ActiveDocument.Content.SelectedRtf = rtf;
        }
    }
}
