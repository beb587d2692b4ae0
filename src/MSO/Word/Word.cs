/*
 * Drives Microsoft Word through COM late binding. Every property read, property write and method
 * call goes by name through three reflection helpers, so no Word interop types are referenced, and
 * the nested enums supply the numbers Word expects. The class caches a chain of objects: the
 * application from the constructor, the document from CreateDocument or OpenDocument, the
 * selection refetched by the writing methods, and the last shape added. A typical order is:
 * construct, create or open a document, write and format at the selection, add a table and style
 * it, save, close, then dispose. The nested wdFontStyle and wdTable classes carry settings into
 * SetFont, AddTable and the table setters.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MSO.Word
{
    /// <summary>
    /// Wraps one Word application object and at most one current document, selection and shape at a
    /// time. Calls are not checked against that state. For example, Saved or AddTable called before
    /// CreateDocument or OpenDocument reaches Word with a null target and fails in the reflection
    /// call.
    /// </summary>
    internal class Word : IDisposable
    {
        /// <summary>
        /// ProgID handed to CreateObject in the constructor.
        /// </summary>
        public const string UID = "Word.Application";

        // Border indexes in the order they are styled: left, right, top, bottom.
        private static readonly int[] BorderSides = { -2, -4, -1, -3 };

        /// <summary>
        /// Application object; every other cached object is reached from it.
        /// </summary>
        private object oWord;
        /// <summary>
        /// Documents collection, refetched by CreateDocument and OpenDocument.
        /// </summary>
        private object oDocs;
        /// <summary>
        /// Current document. It is replaced by each CreateDocument or OpenDocument, and the
        /// document it held before stays open in Word but is no longer reachable from here.
        /// </summary>
        private object oDoc;
        /// <summary>
        /// Cached selection. Write, WriteLine, PasteRtfFromClipboard, SetPageBorder and PageNumber
        /// refetch it. AddTable, AddPHyperlink, AddPicture, SetFont, SetAlignment and the Move and
        /// Home/End methods use it as it stands, so one of the refetching methods must run before
        /// them.
        /// </summary>
        private object oSel;
        /// <summary>
        /// Most recent shape from AddShape or AddWordArtTExt. All Shape* methods act on it, so they
        /// must follow one of those two calls.
        /// </summary>
        private object oShape;
        /// <summary>
        /// Counts the tables added through AddTable. The table setters use it as the index into the
        /// document's Tables collection, so they only reach the intended table while that index
        /// matches its position there.
        /// </summary>
        private int TableCount;

        /// <summary>
        /// Creates the application through its ProgID with no compile-time Word reference. A Word
        /// instance started by automation stays hidden until Visible is set to true.
        /// </summary>
        public Word()
        {
            oWord = Microsoft.VisualBasic.Interaction.CreateObject(UID);
        }

        /// <summary>
        /// Late-bound property read. Because the name is resolved only at run time, a misspelt name
        /// or a wrong target surfaces as an exception from InvokeMember, not as a compile error.
        /// </summary>
        private static object GetProperty(object target, string name)
        {
            return target.GetType().InvokeMember(name, BindingFlags.GetProperty, null, target, null);
        }

        /// <summary>
        /// Late-bound property write; the single value is wrapped in an argument array as
        /// InvokeMember requires.
        /// </summary>
        private static void SetProperty(object target, string name, object value)
        {
            target.GetType().InvokeMember(name, BindingFlags.SetProperty, null, target, new object[] { value });
        }

        /// <summary>
        /// Late-bound method call. Arguments are passed positionally in the order Word's method
        /// declares them, so the order at each call site decides which parameter receives which
        /// value.
        /// </summary>
        private static object CallMethod(object target, string name, params object[] args)
        {
            return target.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, target, args);
        }

        /// <summary>
        /// Walks ActiveWindow, then ActivePane, then View on every call, so Zoom and ShowAllSymbols
        /// always act on whatever window is active at that moment.
        /// </summary>
        private object GetActiveView()
        {
            object window = GetProperty(oWord, "ActiveWindow");
            object pane = GetProperty(window, "ActivePane");
            return GetProperty(pane, "View");
        }

        /// <summary>
        /// Fetches the live selection from the application, not from the document, so it follows
        /// the active window.
        /// </summary>
        private object GetSelection()
        {
            return GetProperty(oWord, "Selection");
        }

        /// <summary>
        /// Gets the table at index TableCount in the document's tables. Before any AddTable,
        /// TableCount is 0, and Word collections start at 1.
        /// </summary>
        private object GetCurrentTable()
        {
            // Uses the current TableCount. For example, after two AddTable calls this returns
            // Tables.Item(2), the second table in the document, not necessarily the second table
            // added here.
            object tables = GetProperty(oDoc, "Tables");
            return CallMethod(tables, "Item", TableCount);
        }

        /// <summary>
        /// Shared by the page, table, row, column and cell border methods. For each of the four
        /// sides it fetches that border by index and sets style, width and color. That makes twelve
        /// property writes, each a separate COM call.
        /// </summary>
        private static void StyleBorders(object borders, Word.wdLineStyles LineStyle, Word.wdLineWidth LineWidth, Word.wdColors LineColor)
        {
            // Iterates the fixed four sides only; diagonal and inside borders are left as they
            // are.
            foreach (int side in BorderSides)
            {
                object border = CallMethod(borders, "Item", side);
                SetProperty(border, "LineStyle", LineStyle);
                SetProperty(border, "LineWidth", LineWidth);
                SetProperty(border, "Color", LineColor);
            }
        }

        /// <summary>
        /// Shows or hides the application window. Convert.ToBoolean turns the value returned by COM
        /// into a bool.
        /// </summary>
        public bool Visible
        {
            get { return Convert.ToBoolean(GetProperty(oWord, "Visible")); }
            set { SetProperty(oWord, "Visible", value); }
        }

        /// <summary>
        /// Reads and writes the current document's flag. Setting it to true makes Word treat the
        /// document as unchanged.
        /// </summary>
        public bool Saved
        {
            get { return Convert.ToBoolean(GetProperty(oDoc, "Saved")); }
            set { SetProperty(oDoc, "Saved", value); }
        }

        /// <summary>
        /// Zoom level as a whole percentage of the active view; for example, 150 shows the page at
        /// one and a half times normal size.
        /// </summary>
        public int Zoom
        {
            // The Zoom object is fetched afresh on each read because the active view can change
            // between calls.
            get
            {
                object zoom = GetProperty(GetActiveView(), "Zoom");
                return Convert.ToInt32(GetProperty(zoom, "Percentage"));
            }
            set
            {
                object zoom = GetProperty(GetActiveView(), "Zoom");
                SetProperty(zoom, "Percentage", value);
            }
        }

        /// <summary>
        /// Toggles the display of non-printing marks such as paragraph marks in the active view.
        /// </summary>
        public bool ShowAllSymbols
        {
            get { return Convert.ToBoolean(GetProperty(GetActiveView(), "ShowAll")); }
            set { SetProperty(GetActiveView(), "ShowAll", value); }
        }

        public bool DisplayScrollBarsVisible
        {
            get { return Convert.ToBoolean(GetProperty(oWord, "DisplayScrollBars")); }
            set { SetProperty(oWord, "DisplayScrollBars", value); }
        }

        public bool DisplayStatusBarVisible
        {
            get { return Convert.ToBoolean(GetProperty(oWord, "DisplayStatusBar")); }
            set { SetProperty(oWord, "DisplayStatusBar", value); }
        }

        public string Caption
        {
            get { return Convert.ToString(GetProperty(oWord, "Caption")); }
            set { SetProperty(oWord, "Caption", value); }
        }

        /// <summary>
        /// Write-only; takes a wdWindowState value.
        /// </summary>
        public Word.wdWindowState WindowState
        {
            set { SetProperty(oWord, "WindowState", value); }
        }

        /// <summary>
        /// Adds a blank document and makes it the current one.
        /// </summary>
        public void CreateDocument()
        {
            oDocs = GetProperty(oWord, "Documents");
            oDoc = CallMethod(oDocs, "Add");
        }

        /// <summary>
        /// Opens the file as the current document. The true argument goes to Open's second
        /// parameter, ConfirmConversions.
        /// </summary>
        public void OpenDocument(string name)
        {
            oDocs = GetProperty(oWord, "Documents");
            oDoc = CallMethod(oDocs, "Open", name, true);
        }

        /// <summary>
        /// The true argument is SaveChanges, so Word saves changes before closing. oDoc still holds
        /// the closed document afterwards, so calls through it must not follow without a new
        /// CreateDocument or OpenDocument.
        /// </summary>
        public void CloseDocument()
        {
            CallMethod(oDoc, "Close", true);
        }

        /// <summary>
        /// SaveAs writes the document to name, replacing a file already there.
        /// </summary>
        public void SaveDocument(string name)
        {
            CallMethod(oDoc, "SaveAs", name);
        }

        /// <summary>
        /// Types at the refetched selection. Unlike WriteLine, it adds no paragraph mark, so
        /// consecutive Write calls run together in one paragraph.
        /// </summary>
        public void Write(string Text)
        {
            oSel = GetSelection();
            CallMethod(oSel, "TypeText", Text);
        }

        /// <summary>
        /// Refetches the selection so the paste lands where the insertion point currently is.
        /// </summary>
        public void PasteRtfFromClipboard()
        {
            oSel = GetSelection();
            // Pastes the clipboard keeping the formatting of the source, so the RTF is taken as
            // it is. The clipboard must hold RTF content.
            CallMethod(oSel, "PasteAndFormat", Word.WdRecoveryType.wdFormatOriginalFormatting);
        }

        /// <summary>
        /// Applies to the first section of the current selection only; other sections keep their
        /// own borders.
        /// </summary>
        public void SetPageBorder(Word.wdLineStyles LineStyle, Word.wdLineWidth LineWidth, Word.wdColors LineColor, int DistanceFromTop, int DistanceFromLeft, int DistanceFromRight, int DistanceFromBottom)
        {
            // Refetched so the section is the one holding the insertion point now.
            oSel = GetSelection();
            object sections = GetProperty(oSel, "Sections");
            object section = CallMethod(sections, "Item", 1);
            object borders = GetProperty(section, "Borders");

            // Sides are styled first, then the border-wide options below.
            StyleBorders(borders, LineStyle, LineWidth, LineColor);

            // The four distances are written after this setting, and Word reads them relative to
            // the reference it chooses.
            SetProperty(borders, "DistanceFrom", 1);
            SetProperty(borders, "AlwaysInFront", true);
            // With both surround flags true, the border encloses the header and footer rather than
            // only the body text.
            SetProperty(borders, "SurroundHeader", true);
            SetProperty(borders, "SurroundFooter", true);
            SetProperty(borders, "JoinBorders", false);
            SetProperty(borders, "DistanceFromTop", DistanceFromTop);
            SetProperty(borders, "DistanceFromLeft", DistanceFromLeft);
            SetProperty(borders, "DistanceFromBottom", DistanceFromBottom);
            SetProperty(borders, "DistanceFromRight", DistanceFromRight);
            SetProperty(borders, "Shadow", false);
            // Both enable flags true put the border on the first page and on every later page of
            // the section.
            SetProperty(borders, "EnableFirstPageInSection", true);
            SetProperty(borders, "EnableOtherPagesInSection", true);
        }

        /// <summary>
        /// Adds a page-number field to footer 1 of the first section of the selection. With
        /// NumberInFirstPage false, the first page shows no number.
        /// </summary>
        public void PageNumber(Word.wdPageNumberAlignment Alignment, bool NumberInFirstPage)
        {
            oSel = GetSelection();
            object sections = GetProperty(oSel, "Sections");
            object section = CallMethod(sections, "Item", 1);
            object footers = GetProperty(section, "Footers");
            object footer = CallMethod(footers, "Item", 1);
            object pageNumbers = GetProperty(footer, "PageNumbers");
            CallMethod(pageNumbers, "Add", Alignment, NumberInFirstPage);
        }

        /// <summary>
        /// Inserts a table at the cached selection's range and advances TableCount. If Tables.Add
        /// throws, the increment is skipped, so the count only grows for tables Word actually
        /// created.
        /// </summary>
        public void AddTable(Word.wdTable Table)
        {
            object tables = GetProperty(oDoc, "Tables");
            object range = GetProperty(oSel, "Range");
            // Rows, columns and both behavior values come straight from the wdTable. The same
            // NumRows and NumColumns are later used by the setters' range checks.
            CallMethod(tables, "Add", range, Table.NumRows, Table.NumColumns, Table.DefaultTableBehavior, Table.AutoFitBehavior);
            TableCount++;
        }

        /// <summary>
        /// Sets one column's width in the current table.
        /// </summary>
        public void SetTableColumnWidth(Word.wdTable Table, int Column, double Width)
        {
            // Checks against the wdTable passed in, not against the Word table, and returns
            // silently. For example, NumColumns 3 with Column 4 does nothing. A Column of 0 or
            // less is not caught here and goes on to Columns.Item.
            if (Column > Table.NumColumns)
            {
                return;
            }
            object columns = GetProperty(GetCurrentTable(), "Columns");
            object column = CallMethod(columns, "Item", Column);
            // wdAdjustNone: the other columns keep their widths.
            CallMethod(column, "SetWidth", Width, Word.wdRulerStyle.wdAdjustNone);
        }

        /// <summary>
        /// Sets a minimum height for one row of the current table.
        /// </summary>
        public void SetTableRowsHeight(Word.wdTable Table, int Row, double Height)
        {
            // Same silent upper-bound check as the column setter, here against NumRows.
            if (Row > Table.NumRows)
            {
                return;
            }
            object rows = GetProperty(GetCurrentTable(), "Rows");
            object row = CallMethod(rows, "Item", Row);
            // At least Height: the row takes the given height and still grows with its text.
            CallMethod(row, "SetHeight", Height, Word.wdRowHeightRule.wdRowHeightAtLeast);
        }

        /// <summary>
        /// Sets height, width or both for one cell of the current table.
        /// </summary>
        public void SetTableCell(Word.wdTable Table, int Row, int Column, double Height, double Width, Word.wdRulerStyle RulerStyle)
        {
            // A cell is skipped when either index exceeds the wdTable's counts; for example, Row 2
            // with Column 5 on a 3-column wdTable does nothing.
            if (Row > Table.NumRows || Column > Table.NumColumns)
            {
                return;
            }
            object cell = CallMethod(GetCurrentTable(), "Cell", Row, Column);
            // Pass -1 or less for Height or Width to leave that dimension unchanged. For example,
            // Height = -1 with Width = 50 sets only the width.
            // The ruler style applies to the width only; the height takes a row height rule.
            if (Height > -1d)
            {
                // The cell height uses the at-least rule, so, as with SetTableRowsHeight, text
                // taller than Height still enlarges the cell.
                CallMethod(cell, "SetHeight", Height, Word.wdRowHeightRule.wdRowHeightAtLeast);
            }
            if (Width > -1d)
            {
                CallMethod(cell, "SetWidth", Width, RulerStyle);
            }
        }

        /// <summary>
        /// Styles all four sides of one cell. When neighbouring cells are styled with different
        /// borders, the call made later wins on the side they share.
        /// </summary>
        public void SetTableCellBorder(Word.wdTable Table, int Row, int Column, Word.wdLineStyles LineStyle, Word.wdLineWidth LineWidth, Word.wdColors LineColor)
        {
            if (Row > Table.NumRows || Column > Table.NumColumns)
            {
                return;
            }
            object cell = CallMethod(GetCurrentTable(), "Cell", Row, Column);
            object borders = GetProperty(cell, "Borders");
            StyleBorders(borders, LineStyle, LineWidth, LineColor);
        }

        /// <summary>
        /// Styles the outer sides of the whole current table.
        /// </summary>
        public void SetTableBorder(Word.wdTable Table, Word.wdLineStyles LineStyle, Word.wdLineWidth LineWidth, Word.wdColors LineColor)
        {
            object borders = GetProperty(GetCurrentTable(), "Borders");
            StyleBorders(borders, LineStyle, LineWidth, LineColor);
        }

        /// <summary>
        /// Styles the four sides of one row of the current table, after the same silent row check.
        /// </summary>
        public void SetTableRowBorder(Word.wdTable Table, int Row, Word.wdLineStyles LineStyle, Word.wdLineWidth LineWidth, Word.wdColors LineColor)
        {
            if (Row > Table.NumRows)
            {
                return;
            }
            object rows = GetProperty(GetCurrentTable(), "Rows");
            object row = CallMethod(rows, "Item", Row);
            object borders = GetProperty(row, "Borders");
            StyleBorders(borders, LineStyle, LineWidth, LineColor);
        }

        /// <summary>
        /// Styles the four sides of one column of the current table, after the same silent column
        /// check.
        /// </summary>
        public void SetTableColumnBorder(Word.wdTable Table, int Column, Word.wdLineStyles LineStyle, Word.wdLineWidth LineWidth, Word.wdColors LineColor)
        {
            if (Column > Table.NumColumns)
            {
                return;
            }
            object columns = GetProperty(GetCurrentTable(), "Columns");
            object column = CallMethod(columns, "Item", Column);
            object borders = GetProperty(column, "Borders");
            StyleBorders(borders, LineStyle, LineWidth, LineColor);
        }

        /// <summary>
        /// Types the text and then a paragraph mark, so the next Write or WriteLine starts a new
        /// paragraph. An empty Text adds only the paragraph mark.
        /// </summary>
        public void WriteLine(string Text)
        {
            oSel = GetSelection();
            CallMethod(oSel, "TypeText", Text);
            CallMethod(oSel, "TypeParagraph");
        }

        /// <summary>
        /// Anchors the link on the cached selection's range. That range is whatever the last
        /// selection fetch or move left selected, and the link is built from the given address,
        /// sub-address, tip and display text.
        /// </summary>
        public void AddPHyperlink(string Adress, string Subadress, string ScreenTip, string TextToDisplay)
        {
            object hyperlinks = GetProperty(oDoc, "Hyperlinks");
            object range = GetProperty(oSel, "Range");
            CallMethod(hyperlinks, "Add", range, Adress, Subadress, ScreenTip, TextToDisplay);
        }

        /// <summary>
        /// Inserts the image inline at the cached selection, so it flows with the text. LinkToFile
        /// and SaveWithDocument are passed through unchanged to Word.
        /// </summary>
        public void AddPicture(string Path, bool LinkToFile, bool SaveWithDocument)
        {
            object inlineShapes = GetProperty(oSel, "InlineShapes");
            CallMethod(inlineShapes, "AddPicture", Path, LinkToFile, SaveWithDocument);
        }

        /// <summary>
        /// Adds a floating shape to the document. Left, Top, Width and Height are in points, and
        /// the shape becomes oShape for the following Shape* calls.
        /// </summary>
        public void AddShape(Word.wdShapeTypes Shape, double Left, double Top, double Width, double Height)
        {
            object shapes = GetProperty(oDoc, "Shapes");
            oShape = CallMethod(shapes, "AddShape", Shape, Left, Top, Width, Height);
        }

        /// <summary>
        /// Sets the fill color. TintAndShade is reset to 0 before RGB so the color shows without
        /// lightening or darkening.
        /// </summary>
        public void ShapeForeColor(Word.wdColors FColor)
        {
            object fill = GetProperty(oShape, "Fill");
            object foreColor = GetProperty(fill, "ForeColor");
            SetProperty(foreColor, "TintAndShade", 0);
            SetProperty(foreColor, "RGB", FColor);
        }

        /// <summary>
        /// Sets the outline weight in points and its color, then makes the line visible in case the
        /// shape had none.
        /// </summary>
        public void ShapeBorderStyle(int Weight, Word.wdColors FColor)
        {
            object line = GetProperty(oShape, "Line");
            SetProperty(line, "Weight", Weight);
            object foreColor = GetProperty(line, "ForeColor");
            SetProperty(foreColor, "TintAndShade", 0);
            SetProperty(foreColor, "RGB", FColor);
            SetProperty(line, "Visible", true);
        }

        /// <summary>
        /// Shadow offsets are in points; positive OffsetX moves it right and positive OffsetY moves
        /// it down.
        /// </summary>
        public void ShapeShadowStyle(int OffsetX, int OffsetY, Word.wdColors ShadowColor, Word.msoShadowType ShadowType)
        {
            object shadow = GetProperty(oShape, "Shadow");
            SetProperty(shadow, "OffsetX", OffsetX);
            SetProperty(shadow, "OffsetY", OffsetY);
            SetProperty(shadow, "Type", ShadowType);
            object foreColor = GetProperty(shadow, "ForeColor");
            // A negative TintAndShade darkens; -0.5 takes ShadowColor halfway toward black.
            SetProperty(foreColor, "TintAndShade", -0.5);
            SetProperty(foreColor, "RGB", ShadowColor);
        }

        /// <summary>
        /// Applies one of Word's preset 3-D formats to oShape.
        /// </summary>
        public void ShapeThreeD(Word.wdThreeDStyles Style)
        {
            object threeD = GetProperty(oShape, "ThreeD");
            CallMethod(threeD, "SetThreeDFormat", Style);
        }

        /// <summary>
        /// Adds to the current rotation rather than setting it; for example, two calls with 30
        /// leave the shape turned 60 degrees.
        /// </summary>
        public void ShapeRotate(int Increment)
        {
            CallMethod(oShape, "IncrementRotation", Increment);
        }

        /// <summary>
        /// Creates WordArt text as a floating shape at Left, Top in points. It replaces oShape, so
        /// later Shape* calls style this text effect.
        /// </summary>
        public void AddWordArtTExt(Word.wdWordAtrStyles TextStyle, string Text, string FontName, int FontSize, bool FontBold, bool FontItalic, double Left, double Top)
        {
            object shapes = GetProperty(oDoc, "Shapes");
            oShape = CallMethod(shapes, "AddTextEffect", TextStyle, Text, FontName, FontSize, FontBold, FontItalic, Left, Top);
        }

        /// <summary>
        /// Moves or extends the cached selection by Count units; wdExtend grows the selection,
        /// while wdMove collapses it and moves the insertion point.
        /// </summary>
        public void MoveLeft(Word.wdUnits Unit, int Count, Word.wdMovementType Extend)
        {
            CallMethod(oSel, "MoveLeft", Unit, Count, Extend);
        }

        public void MoveRight(Word.wdUnits Unit, int Count, Word.wdMovementType Extend)
        {
            CallMethod(oSel, "MoveRight", Unit, Count, Extend);
        }

        public void MoveUp(Word.wdUnits Unit, int Count, Word.wdMovementType Extend)
        {
            CallMethod(oSel, "MoveUp", Unit, Count, Extend);
        }

        public void MoveDown(Word.wdUnits Unit, int Count, Word.wdMovementType Extend)
        {
            CallMethod(oSel, "MoveDown", Unit, Count, Extend);
        }

        /// <summary>
        /// Moves by Count units; a negative Count moves backward. The selection collapses to an
        /// insertion point.
        /// </summary>
        public void Move(Word.wdUnits Unit, int Count)
        {
            CallMethod(oSel, "Move", Unit, Count);
        }

        /// <summary>
        /// Moves the cached selection to the end of the main story, so the next write appends to
        /// the document.
        /// </summary>
        public void ToEndDocument()
        {
            CallMethod(oSel, "EndKey", Word.wdUnits.wdStory);
        }

        /// <summary>
        /// Moves the cached selection to the start of the main story.
        /// </summary>
        public void ToBeginDocument()
        {
            CallMethod(oSel, "HomeKey", Word.wdUnits.wdStory);
        }

        /// <summary>
        /// Writes every field of FontStyle to the selection's font, even fields left at their
        /// defaults. For example, Bold false clears bold, and an unset Color is 0, which is
        /// wdColorBlack.
        /// </summary>
        public void SetFont(Word.wdFontStyle FontStyle)
        {
            object font = GetProperty(oSel, "Font");
            SetProperty(font, "Name", FontStyle.FontName);
            SetProperty(font, "Size", FontStyle.FontSize);
            SetProperty(font, "Bold", FontStyle.Bold);
            SetProperty(font, "Italic", FontStyle.Italic);
            SetProperty(font, "StrikeThrough", FontStyle.StrikeThrough);
            SetProperty(font, "Subscript", FontStyle.Subscript);
            SetProperty(font, "Superscript", FontStyle.Superscript);
            SetProperty(font, "Shadow", FontStyle.Shadow);
            SetProperty(font, "Outline", FontStyle.Outline);
            SetProperty(font, "Color", FontStyle.Color);
            SetProperty(font, "DoubleStrikeThrough", FontStyle.DoubleStrikeThrough);
        }

        /// <summary>
        /// Aligns every paragraph that the cached selection touches.
        /// </summary>
        public void SetAlignment(Word.wdAlignment Alignment)
        {
            object paragraphFormat = GetProperty(oSel, "ParagraphFormat");
            SetProperty(paragraphFormat, "Alignment", Alignment);
        }

        /// <summary>
        /// Releases the runtime's reference to the application object only; the document, selection
        /// and shape wrappers are left to the garbage collector.
        /// </summary>
        public void Dispose()
        {
            if (Marshal.IsComObject(oWord)) Marshal.ReleaseComObject(oWord);
            // GetTotalMemory(true) forces a collection and waits for it before returning.
            GC.GetTotalMemory(true);
        }

        /// <summary>
        /// Settings for SetFont. Each field maps to one Word font property, and all of them are
        /// applied together.
        /// </summary>
        public class wdFontStyle
        {
            /// <summary>
            /// In points. SetFont writes it as given, including the default 0.
            /// </summary>
            public int FontSize;
            public bool Bold;
            public bool Italic;
            public bool StrikeThrough;
            public bool Subscript;
            public bool Superscript;
            public bool Shadow;
            public bool Outline;
            public Word.wdColors Color;
            public bool DoubleStrikeThrough;
            public string FontName = "";
        }

        /// <summary>
        /// Table description used by AddTable and by every table setter. NumRows and NumColumns set
        /// the created size and the range checks.
        /// </summary>
        public class wdTable
        {
            public int NumRows;
            public int NumColumns;
            /// <summary>
            /// Passed unchanged as Tables.Add's AutoFitBehavior; it stays 0 unless set.
            /// </summary>
            public int AutoFitBehavior;
            /// <summary>
            /// Passed unchanged as Tables.Add's DefaultTableBehavior.
            /// </summary>
            public int DefaultTableBehavior = 1;
        }

        /// <summary>
        /// Paste format numbers 0 through 9, one per data type.
        /// </summary>
        public enum WdPasteDataType
        {
            wdPasteBitmap = 0,
            wdPasteDeviceIndependentBitmap = 1,
            wdPasteEnhancedMetafile = 2,
            wdPasteHTML = 3,
            wdPasteHyperlink = 4,
            wdPasteMetafilePicture = 5,
            wdPasteOLEObject = 6,
            wdPasteRTF = 7,
            wdPasteShape = 8,
            wdPasteText = 9,
        }

        /// <summary>
        /// How PasteAndFormat formats what it pastes.
        /// </summary>
        public enum WdRecoveryType
        {
            /// <summary>
            /// The value PasteRtfFromClipboard passes to PasteAndFormat.
            /// </summary>
            wdFormatOriginalFormatting = 16,
        }

        /// <summary>
        /// Passed to Shadow.Type in ShapeShadowStyle. Members are listed by name, so read each
        /// one's value, not its position.
        /// </summary>
        public enum msoShadowType
        {
            msoShadow1 = 1,
            msoShadow10 = 10,
            msoShadow11 = 11,
            msoShadow12 = 12,
            msoShadow13 = 13,
            msoShadow14 = 14,
            msoShadow15 = 15,
            msoShadow16 = 16,
            msoShadow17 = 17,
            msoShadow18 = 18,
            msoShadow19 = 19,
            msoShadow2 = 2,
            msoShadow20 = 20,
            msoShadow3 = 3,
            msoShadow4 = 4,
            msoShadow5 = 5,
            msoShadow6 = 6,
            msoShadow7 = 7,
            msoShadow8 = 8,
            msoShadow9 = 9,
        }

        /// <summary>
        /// Values written to ParagraphFormat.Alignment by SetAlignment. Listed out of numeric
        /// order; Left is 0 and Right is 2.
        /// </summary>
        public enum wdAlignment
        {
            Center = 1,
            Distribute = 4,
            Justify = 3,
            JustifyHi = 7,
            JustifyLow = 8,
            JustifyMed = 5,
            Left = 0,
            Right = 2,
            ThaiJustify = 9,
        }

        /// <summary>
        /// Colors pack red in the low byte and blue in the high byte: wdColorRed is 255,
        /// wdColorBlue is 16711680 and wdColorWhite, with all three at full, is 16777215.
        /// </summary>
        public enum wdColors
        {
            wdColorAqua = 13421619,
            wdColorAutomatic = -16777216,
            wdColorBlack = 0,
            wdColorBlue = 16711680,
            wdColorBlueGray = 10053222,
            wdColorBrightGreen = 65280,
            wdColorBrown = 13209,
            wdColorDarkBlue = 8388608,
            wdColorDarkGreen = 13056,
            wdColorDarkRed = 128,
            wdColorDarkTeal = 6697728,
            wdColorDarkYellow = 32896,
            wdColorGold = 52479,
            wdColorGray05 = 15987699,
            wdColorGray10 = 15132390,
            wdColorGray125 = 14737632,
            wdColorGray15 = 14277081,
            wdColorGray20 = 13421772,
            wdColorGray25 = 12632256,
            wdColorGray30 = 11776947,
            wdColorGray35 = 10921638,
            wdColorGray375 = 10526880,
            wdColorGray40 = 10066329,
            wdColorGray45 = 9211020,
            wdColorGray50 = 8421504,
            wdColorGray55 = 7566195,
            wdColorGray60 = 6710886,
            wdColorGray625 = 6316128,
            wdColorGray65 = 5855577,
            wdColorGray70 = 5000268,
            wdColorGray75 = 4210752,
            wdColorGray80 = 3355443,
            wdColorGray85 = 2500134,
            wdColorGray875 = 2105376,
            wdColorGray90 = 1644825,
            wdColorGray95 = 789516,
            wdColorGreen = 32768,
            wdColorIndigo = 10040115,
            wdColorLavender = 16751052,
            wdColorLightBlue = 16737843,
            wdColorLightGreen = 13434828,
            wdColorLightOrange = 39423,
            wdColorLightTurquoise = 16777164,
            wdColorLightYellow = 10092543,
            wdColorLime = 52377,
            wdColorOliveGreen = 13107,
            wdColorOrange = 26367,
            wdColorPaleBlue = 16764057,
            wdColorPink = 16711935,
            wdColorPlum = 6697881,
            wdColorRed = 255,
            wdColorRose = 13408767,
            wdColorSeaGreen = 6723891,
            wdColorSkyBlue = 16763904,
            wdColorTan = 10079487,
            wdColorTeal = 8421376,
            wdColorTurquoise = 16776960,
            wdColorViolet = 8388736,
            wdColorWhite = 16777215,
            wdColorYellow = 65535,
        }

        /// <summary>
        /// Border line styles for StyleBorders; wdLineStyleNone, 0, draws no line.
        /// </summary>
        public enum wdLineStyles
        {
            wdLineStyleDashDot = 5,
            wdLineStyleDashDotDot = 6,
            wdLineStyleDashDotStroked = 20,
            wdLineStyleDashLargeGap = 4,
            wdLineStyleDashSmallGap = 3,
            wdLineStyleDot = 2,
            wdLineStyleDouble = 7,
            wdLineStyleDoubleWavy = 19,
            wdLineStyleEmboss3D = 21,
            wdLineStyleEngrave3D = 22,
            wdLineStyleInset = 24,
            wdLineStyleNone = 0,
            wdLineStyleOutset = 23,
            wdLineStyleSingle = 1,
            wdLineStyleSingleWavy = 18,
            wdLineStyleThickThinLargeGap = 16,
            wdLineStyleThickThinMedGap = 13,
            wdLineStyleThickThinSmallGap = 10,
            wdLineStyleThinThickLargeGap = 15,
            wdLineStyleThinThickMedGap = 12,
            wdLineStyleThinThickSmallGap = 9,
            wdLineStyleThinThickThinLargeGap = 17,
            wdLineStyleThinThickThinMedGap = 14,
            wdLineStyleThinThickThinSmallGap = 11,
            wdLineStyleTriple = 8,
        }

        /// <summary>
        /// Each value is the width in eighths of a point; for example, wdLineWidth150pt is 12, and
        /// 12 / 8 = 1.5 points.
        /// </summary>
        public enum wdLineWidth
        {
            wdLineWidth025pt = 2,
            wdLineWidth050pt = 4,
            wdLineWidth075pt = 6,
            wdLineWidth100pt = 8,
            wdLineWidth150pt = 12,
            wdLineWidth225pt = 18,
            wdLineWidth300pt = 24,
            wdLineWidth450pt = 36,
            wdLineWidth600pt = 48,
        }

        /// <summary>
        /// Extend argument of the Move methods: 0 moves, 1 extends the selection.
        /// </summary>
        public enum wdMovementType
        {
            wdExtend = 1,
            wdMove = 0,
        }

        /// <summary>
        /// Position argument for PageNumbers.Add in PageNumber.
        /// </summary>
        public enum wdPageNumberAlignment
        {
            wdAlignPageNumberCenter = 1,
            wdAlignPageNumberInside = 3,
            wdAlignPageNumberLeft = 0,
            wdAlignPageNumberOutside = 4,
            wdAlignPageNumberRight = 2,
        }

        /// <summary>
        /// wdRowHeightAuto ignores the given height.
        /// </summary>
        public enum wdRowHeightRule
        {
            /// <summary>
            /// The only rule the table setters use; the height is a minimum.
            /// </summary>
            wdRowHeightAtLeast = 1,
            wdRowHeightAuto = 0,
            wdRowHeightExactly = 2,
        }

        /// <summary>
        /// Width-change rules. SetTableColumnWidth always uses wdAdjustNone, while SetTableCell
        /// takes the caller's choice.
        /// </summary>
        public enum wdRulerStyle
        {
            wdAdjustFirstColumn = 2,
            wdAdjustNone = 0,
            wdAdjustProportional = 1,
            wdAdjustSameWidth = 3,
        }

        /// <summary>
        /// Shape kinds for AddShape, listed by name with their Word numbers.
        /// </summary>
        public enum wdShapeTypes
        {
            msoShape16pointStar = 94,
            msoShape24pointStar = 95,
            msoShape32pointStar = 96,
            msoShape4pointStar = 91,
            msoShape5pointStar = 92,
            msoShape8pointStar = 93,
            msoShapeActionButtonBackorPrevious = 129,
            msoShapeActionButtonBeginning = 131,
            msoShapeActionButtonCustom = 125,
            msoShapeActionButtonDocument = 134,
            msoShapeActionButtonEnd = 132,
            msoShapeActionButtonForwardorNext = 130,
            msoShapeActionButtonHelp = 127,
            msoShapeActionButtonHome = 126,
            msoShapeActionButtonInformation = 128,
            msoShapeActionButtonMovie = 136,
            msoShapeActionButtonReturn = 133,
            msoShapeActionButtonSound = 135,
            msoShapeArc = 25,
            msoShapeBalloon = 137,
            msoShapeBentArrow = 41,
            msoShapeBentUpArrow = 44,
            msoShapeBevel = 15,
            msoShapeBlockArc = 20,
            msoShapeCan = 13,
            msoShapeChevron = 52,
            msoShapeCircularArrow = 60,
            msoShapeCloudCallout = 108,
            msoShapeCross = 11,
            msoShapeCube = 14,
            msoShapeCurvedDownArrow = 48,
            msoShapeCurvedDownRibbon = 100,
            msoShapeCurvedLeftArrow = 46,
            msoShapeCurvedRightArrow = 45,
            msoShapeCurvedUpArrow = 47,
            msoShapeCurvedUpRibbon = 99,
            msoShapeDiamond = 4,
            msoShapeDonut = 18,
            msoShapeDoubleBrace = 27,
            msoShapeDoubleBracket = 26,
            msoShapeDoubleWave = 104,
            msoShapeDownArrow = 36,
            msoShapeDownArrowCallout = 56,
            msoShapeDownRibbon = 98,
            msoShapeExplosion1 = 89,
            msoShapeExplosion2 = 90,
            msoShapeFlowchartAlternateProcess = 62,
            msoShapeFlowchartCard = 75,
            msoShapeFlowchartCollate = 79,
            msoShapeFlowchartConnector = 73,
            msoShapeFlowchartData = 64,
            msoShapeFlowchartDecision = 63,
            msoShapeFlowchartDelay = 84,
            msoShapeFlowchartDirectAccessStorage = 87,
            msoShapeFlowchartDisplay = 88,
            msoShapeFlowchartDocument = 67,
            msoShapeFlowchartExtract = 81,
            msoShapeFlowchartInternalStorage = 66,
            msoShapeFlowchartMagneticDisk = 86,
            msoShapeFlowchartManualInput = 71,
            msoShapeFlowchartManualOperation = 72,
            msoShapeFlowchartMerge = 82,
            msoShapeFlowchartMultidocument = 68,
            msoShapeFlowchartOffpageConnector = 74,
            msoShapeFlowchartOr = 78,
            msoShapeFlowchartPredefinedProcess = 65,
            msoShapeFlowchartPreparation = 70,
            msoShapeFlowchartProcess = 61,
            msoShapeFlowchartPunchedTape = 76,
            msoShapeFlowchartSequentialAccessStorage = 85,
            msoShapeFlowchartSort = 80,
            msoShapeFlowchartStoredData = 83,
            msoShapeFlowchartSummingJunction = 77,
            msoShapeFlowchartTerminator = 69,
            msoShapeFoldedCorner = 16,
            msoShapeHeart = 21,
            msoShapeHexagon = 10,
            msoShapeHorizontalScroll = 102,
            msoShapeIsoscelesTriangle = 7,
            msoShapeLeftArrow = 34,
            msoShapeLeftArrowCallout = 54,
            msoShapeLeftBrace = 31,
            msoShapeLeftBracket = 29,
            msoShapeLeftRightArrow = 37,
            msoShapeLeftRightArrowCallout = 57,
            msoShapeLeftRightUpArrow = 40,
            msoShapeLeftUpArrow = 43,
            msoShapeLightningBolt = 22,
            msoShapeLineCallout1 = 109,
            msoShapeLineCallout1AccentBar = 113,
            msoShapeLineCallout1BorderandAccentBar = 121,
            msoShapeLineCallout1NoBorder = 117,
            msoShapeLineCallout2 = 110,
            msoShapeLineCallout2AccentBar = 114,
            msoShapeLineCallout2BorderandAccentBar = 122,
            msoShapeLineCallout2NoBorder = 118,
            msoShapeLineCallout3 = 111,
            msoShapeLineCallout3AccentBar = 115,
            msoShapeLineCallout3BorderandAccentBar = 123,
            msoShapeLineCallout3NoBorder = 119,
            msoShapeLineCallout4 = 112,
            msoShapeLineCallout4AccentBar = 116,
            msoShapeLineCallout4BorderandAccentBar = 124,
            msoShapeLineCallout4NoBorder = 120,
            msoShapeMixed = -2,
            msoShapeMoon = 24,
            msoShapeNoSymbol = 19,
            msoShapeNotchedRightArrow = 50,
            msoShapeNotPrimitive = 138,
            msoShapeOctagon = 6,
            msoShapeOval = 9,
            msoShapeOvalCallout = 107,
            msoShapeParallelogram = 2,
            msoShapePentagon = 51,
            msoShapePlaque = 28,
            msoShapeQuadArrow = 39,
            msoShapeQuadArrowCallout = 59,
            msoShapeRectangle = 1,
            msoShapeRectangularCallout = 105,
            msoShapeRegularPentagon = 12,
            msoShapeRightArrow = 33,
            msoShapeRightArrowCallout = 53,
            msoShapeRightBrace = 32,
            msoShapeRightBracket = 30,
            msoShapeRightTriangle = 8,
            msoShapeRoundedRectangle = 5,
            msoShapeRoundedRectangularCallout = 106,
            msoShapeSmileyFace = 17,
            msoShapeStripedRightArrow = 49,
            msoShapeSun = 23,
            msoShapeTrapezoid = 3,
            msoShapeUpArrow = 35,
            msoShapeUpArrowCallout = 55,
            msoShapeUpDownArrow = 38,
            msoShapeUpDownArrowCallout = 58,
            msoShapeUpRibbon = 97,
            msoShapeUTurnArrow = 42,
            msoShapeVerticalScroll = 101,
            msoShapeWave = 103,
        }

        /// <summary>
        /// Preset numbers for SetThreeDFormat in ShapeThreeD.
        /// </summary>
        public enum wdThreeDStyles
        {
            msoPresetThreeDFormatMixed = -2,
            msoThreeD1 = 1,
            msoThreeD10 = 10,
            msoThreeD11 = 11,
            msoThreeD12 = 12,
            msoThreeD13 = 13,
            msoThreeD14 = 14,
            msoThreeD15 = 15,
            msoThreeD16 = 16,
            msoThreeD17 = 17,
            msoThreeD18 = 18,
            msoThreeD19 = 19,
            msoThreeD2 = 2,
            msoThreeD20 = 20,
            msoThreeD3 = 3,
            msoThreeD4 = 4,
            msoThreeD5 = 5,
            msoThreeD6 = 6,
            msoThreeD7 = 7,
            msoThreeD8 = 8,
            msoThreeD9 = 9,
        }

        /// <summary>
        /// Units for the Move methods; wdStory is the unit ToEndDocument and ToBeginDocument use.
        /// </summary>
        public enum wdUnits
        {
            wdCell = 12,
            wdCharacter = 1,
            wdCharacterFormatting = 13,
            wdColumn = 9,
            wdItem = 16,
            wdLine = 5,
            wdParagraph = 4,
            wdParagraphFormatting = 14,
            wdRow = 10,
            wdScreen = 7,
            wdSection = 8,
            wdSentence = 3,
            wdStory = 6,
            wdTable = 15,
            wdWindow = 11,
            wdWord = 2,
        }

        /// <summary>
        /// Values for the WindowState setter: 0 normal, 1 maximized, 2 minimized.
        /// </summary>
        public enum wdWindowState
        {
            xlMaximized = 1,
            xlMinimized = 2,
            xlNormal = 0,
        }

        /// <summary>
        /// Each value is one less than the number in its name; for example, msoTextEffect1 is 0 and
        /// msoTextEffect10 is 9.
        /// </summary>
        public enum wdWordAtrStyles
        {
            msoTextEffect1 = 0,
            msoTextEffect10 = 9,
            msoTextEffect11 = 10,
            msoTextEffect12 = 11,
            msoTextEffect13 = 12,
            msoTextEffect14 = 13,
            msoTextEffect15 = 14,
            msoTextEffect16 = 15,
            msoTextEffect17 = 16,
            msoTextEffect18 = 17,
            msoTextEffect19 = 18,
            msoTextEffect2 = 1,
            msoTextEffect20 = 19,
            msoTextEffect21 = 20,
            msoTextEffect22 = 21,
            msoTextEffect23 = 22,
            msoTextEffect24 = 23,
            msoTextEffect25 = 24,
            msoTextEffect26 = 25,
            msoTextEffect27 = 26,
            msoTextEffect28 = 27,
            msoTextEffect29 = 28,
            msoTextEffect3 = 2,
            msoTextEffect30 = 29,
            msoTextEffect4 = 3,
            msoTextEffect5 = 4,
            msoTextEffect6 = 5,
            msoTextEffect7 = 6,
            msoTextEffect8 = 7,
            msoTextEffect9 = 8,
            msoTextEffectMixed = -2,
        }
    }
}
