/*
 * Lays out PDF setup sheets with MigraDocCore (a lobby phonebook, call centre, IP camera,
 * recorder, network and lift settings), writes each under the program's folder and passes the file
 * to Process.Start. Three other methods only start PDFs already in the Resource folder. Sheet
 * methods fill a new Document from flat string lists, or from equipment lists in CommonInfoModel
 * and each BuildingEquipInfoModel with addresses loaded into an IPAddressInfoModel. They then call
 * SaveDocumentToFile, which renders the document and resolves its path through ResourcePath. A
 * static constructor installs a process-wide font fallback before any rendering, and results are
 * 0, or -1 on a caught exception, except for the lift sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;

using System.Windows.Forms;
using PCtool.View;
using System.Diagnostics;
using PCtool.Common;
using PCtool.Model;


namespace PCtool.Present
{
    // Inside the namespace, so it comes before MigraDocCore's own global MigraDoc namespace.
    using MigraDoc = MigraDocCore;

    /// <summary>
    /// Holds no document state between calls: every sheet method builds its own Document, and the
    /// only field is the renderer that SaveDocumentToFile replaces on each save, so the sheet
    /// methods do not depend on one another having run.
    /// </summary>
    public class PdfCreatorPresent
    {
        /// <summary>
        /// A fresh renderer is created for each save, which then sets its Document before
        /// rendering.
        /// </summary>
        private MigraDoc.Rendering.PdfDocumentRenderer _pdfRenderer;

        /// <summary>
        /// The documents use MigraDoc's default font, Arial. A family that is not installed (Arial
        /// on Linux) is drawn with DejaVu Sans, not with the first font file the system resolver
        /// finds.
        /// </summary>
        private class FallbackFontResolver : PdfSharpCore.Utils.FontResolver
        {
            public FallbackFontResolver()
            {
                // With this flag the base resolver returns null for an unknown family instead of
                // substituting a font of its own. That null is what lets the ?? in ResolveTypeface
                // reach the DejaVu Sans lookup.
                NullIfFontNotFound = true;
            }

            public override PdfSharpCore.Fonts.FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                // The bold and italic flags pass through to both lookups, so a bold Arial request
                // on a system without Arial asks for bold DejaVu Sans.
                return base.ResolveTypeface(familyName, isBold, isItalic) ?? base.ResolveTypeface("DejaVu Sans", isBold, isItalic);
            }
        }

        /// <summary>
        /// The font resolver can be set only before PdfSharpCore first uses a font.
        /// </summary>
        static PdfCreatorPresent()
        {
            // GlobalFontSettings is static, so this resolver serves every PdfSharpCore document in
            // the process, not only those rendered here. The static constructor runs before the
            // first instance exists, so it is in place before any rendering in this class.
            PdfSharpCore.Fonts.GlobalFontSettings.FontResolver = new FallbackFontResolver();
        }

        /// <summary>
        /// A path such as @"Resource\x.pdf", taken beside the program and written with this system's
        /// separator, so that the file and the shell find it wherever the program was started.
        /// </summary>
        private static string ResourcePath(string strFile)
        {
            // Path.Combine returns its second argument unchanged when that argument is rooted, so
            // an absolute strFile bypasses the program folder. Example on Linux: @"Resource\x.pdf"
            // becomes Resource/x.pdf under BaseDirectory. On Windows the Replace leaves the
            // backslashes as they are.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strFile.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// This renderer is only a starting value; SaveDocumentToFile builds a new one for every
        /// save and overwrites the field.
        /// </summary>
        public PdfCreatorPresent()
        {
            // The argument asks for Unicode text output.
            _pdfRenderer = new MigraDoc.Rendering.PdfDocumentRenderer(true);
        }

        /// <summary>
        /// Renders document, writes it to strFileName resolved under the program folder and starts
        /// the saved file. Returns 0, or -1 after reporting any failure of path, render, save or
        /// start through CMFunction.HandleResult; the exception itself is not passed on to the
        /// caller.
        /// </summary>
        private int SaveDocumentToFile(MigraDoc.DocumentObjectModel.Document document, string strFileName)
        {
            try
            {
                // Resolved before anything else, so the save and the Process.Start below both use
                // the same full path.
                strFileName = ResourcePath(strFileName);
                // Set on the document before rendering so the renderer writes its colors in the
                // CMYK model.
                document.UseCmykColor = true;
                // Document must be assigned before RenderDocument, and RenderDocument must run
                // before PdfDocument holds the pages that Save writes.
                _pdfRenderer = new MigraDoc.Rendering.PdfDocumentRenderer(true);
                _pdfRenderer.Document = document;
                _pdfRenderer.RenderDocument();
                _pdfRenderer.PdfDocument.Save(strFileName);
                // Runs only after Save returned, so the started file is the one just written. A
                // failure to start still lands in the catch and yields -1, although the file then
                // exists.
                Process.Start(strFileName);
            }
            catch (Exception exp)
            {
                // The caller gets only -1; the report goes through CMFunction.HandleResult with
                // this fixed code and an empty detail string.
                CMFunction.HandleResult(2077, string.Empty);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Input layouts, as read below. lstReception is flat triples (lobby name, name,
        /// extension). lstCallCenter is flat pairs (name, extension). lstPhoneBook is flat
        /// quadruples (name, room, extension, resident floor). The PDF goes into the Resource
        /// folder beside the program.
        /// </summary>
        public int PrintLobbyPhonebook(List<string> lstPhoneBook, List<string> lstCallCenter, List<string> lstReception, string strLobbyName, string strOutFilePdf)
        {
            // Any exception while building the sheet is caught and returns -1, including an index
            // past the end of a list whose length is not a whole number of groups.
            try
            {
                // c and d end up holding the reception name and extension, and c staying empty is
                // what later leaves out the Reception Mode block. a, b, e and f are scratch values
                // reused for table cells.
                string a = string.Empty;
                string b = string.Empty;
                string c = string.Empty;
                string d = string.Empty;
                string e = string.Empty;
                string f = string.Empty;

                // All content goes into one section, so MigraDoc flows it across pages as needed.
                MigraDoc.DocumentObjectModel.Document mdDoc = new MigraDoc.DocumentObjectModel.Document();
                MigraDoc.DocumentObjectModel.Section section = mdDoc.AddSection();
                MigraDoc.DocumentObjectModel.Paragraph para;
                MigraDoc.DocumentObjectModel.Tables.Table table = section.AddTable();

                // Table
                table.Style = "Table";
                table.Borders.Visible = false;
                // Title row: 12cm for the title and 4cm for the date, 16cm in all.
                table.AddColumn("12cm");
                table.AddColumn("4cm");

                // Current date
                string strCurDate = System.DateTime.Now.ToString("yyyy.MM.dd");

                // Header
                Row r1 = table.AddRow();

                // strLobbyName appears verbatim after the fixed prefix. It is also the key matched
                // against the reception list below.
                r1.Cells[0].AddParagraph("Phonebook for " + strLobbyName);
                r1.Cells[1].AddParagraph(strCurDate);

                // Reception Mode
                for (int i = 0; i < lstReception.Count; i = i + 3)
                {
                    // The comparison is ordinal and case-sensitive, so "Lobby A" does not match
                    // "lobby a".
                    if (lstReception[i].ToString().Equals(strLobbyName))
                    {
                        c = lstReception[i + 1].ToString();
                        d = lstReception[i + 2].ToString();
                    }
                }

                // The block is also skipped when the matching triple has an empty name, since only
                // c is tested; a non-empty d alone never brings the block in.
                if (c != string.Empty)
                {
                    // Spacer paragraph placed between the title table and the Reception Mode
                    // heading.
                    para = section.AddParagraph();
                    para.AddFormattedText("\n");
                    para.AddFormattedText("\n");

                    para = section.AddParagraph();
                    para.AddFormattedText("< Reception Mode >\n");

                    // Headers and values go into two tables with matching column widths, and a
                    // dashed paragraph sits between them as a rule under the header row. The later
                    // sections repeat this pattern.
                    table = section.AddTable();
                    table.Style = "Table";
                    table.Borders.Visible = false;
                    table.AddColumn("4cm");
                    table.AddColumn("4cm");
                    r1 = table.AddRow();
                    r1.Cells[0].AddParagraph("Name");
                    r1.Cells[1].AddParagraph("Extension_No");

                    para = section.AddParagraph();
                    para.AddFormattedText("---------------------------------------------------------------------------------------------");

                    table = section.AddTable();
                    table.Style = "Table";
                    table.Borders.Visible = false;
                    table.AddColumn("4cm");
                    table.AddColumn("4cm");
                    r1 = table.AddRow();
                    // Only one reception row is ever written, and it holds the last match.
                    r1[0].AddParagraph(c);
                    r1[1].AddParagraph(d);
                }

                // Call Centre
                para = section.AddParagraph();
                para.AddFormattedText("\n");
                para.AddFormattedText("\n");
                para.AddFormattedText("< Call Centre >\n");

                // Four columns form two side-by-side name/extension pairs, so each data row can
                // show two call centre entries.
                table = section.AddTable();
                table.Style = "Table";
                table.Borders.Visible = false;
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                r1 = table.AddRow();
                r1.Cells[0].AddParagraph("Name");
                r1.Cells[1].AddParagraph("Extension_No");
                r1.Cells[2].AddParagraph("Name");
                r1.Cells[3].AddParagraph("Extension_No");

                para = section.AddParagraph();
                para.AddFormattedText("---------------------------------------------------------------------------------------------");

                table = section.AddTable();
                table.Style = "Table";
                table.Borders.Visible = false;
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");

                // Only the Count of each list is used below: the first marks where the right-hand
                // column starts, and the second bounds the left-hand loop.
                List<string> lstCol1_Half1 = new List<string>();
                List<string> lstCol1_Half2 = new List<string>();

                int intLobbyStationTotal = 0;
                // intLobbyStationTotal starts as the number of pairs and is rounded up to an even
                // value, which as an entry count covers ceil(pairs / 2) pairs. Example: 6 entries
                // are 3 pairs, giving a total of 4, so the left column takes pairs 0 and 1 and the
                // right column takes pair 2. With 8 entries (4 pairs), the total is 4 and the
                // split is 2 and 2.
                intLobbyStationTotal = lstCallCenter.Count / 2;
                if (intLobbyStationTotal % 2 != 0)
                {
                    intLobbyStationTotal = intLobbyStationTotal + 1;
                }

                // Left half: the first intLobbyStationTotal entries, which the even rounding keeps
                // at a whole number of pairs.
                for (int i = 0; i < intLobbyStationTotal; i++)
                {
                    lstCol1_Half1.Add(lstCallCenter[i].ToString());
                }
                // Right half: every entry from intLobbyStationTotal on. Half1.Count therefore
                // equals intLobbyStationTotal.
                for (int i = intLobbyStationTotal; i < lstCallCenter.Count; i++)
                {
                    lstCol1_Half2.Add(lstCallCenter[i].ToString());
                }

                // Runs over the left half, two entries per row. Trace with 6 entries: Half2.Count
                // is 2, so i takes 0 and 2. Row one is pair 0 beside entries 4 and 5. Row two is
                // pair 1 with the right side empty, because 2 + 4 is not below 6. With 0 entries
                // no row is added.
                for (int i = 0; i < (lstCallCenter.Count - lstCol1_Half2.Count); i = i + 2)
                {
                    r1 = table.AddRow();

                    a = lstCallCenter[i];
                    b = lstCallCenter[i + 1];
                    r1[0].AddParagraph(a);
                    r1[1].AddParagraph(b);

                    // Leaves the right cells empty when the left half has one pair more than the
                    // right. Only the even index is checked, which covers every case when
                    // lstCallCenter has an even count.
                    if ((i + lstCol1_Half1.Count) < lstCallCenter.Count)
                    {
                        // The partner entry sits exactly Half1.Count positions later, so row k
                        // pairs pair k of the left half with pair k of the right half.
                        a = lstCallCenter[i + lstCol1_Half1.Count];
                        b = lstCallCenter[i + 1 + lstCol1_Half1.Count];

                        r1[2].AddParagraph(a);
                        r1[3].AddParagraph(b);
                    }
                }

                // Room Monitor
                para = section.AddParagraph();
                para.AddFormattedText("\n");
                para.AddFormattedText("\n");
                para = section.AddParagraph();
                para.AddFormattedText("< Room Monitor >\n");
                para = section.AddParagraph();
                // Fixed operating instructions printed for every lobby. The example room and floor
                // are literal text, not taken from the input.
                para.AddFormattedText("While talking between Call Centre and Lobby station, you need to use\n");
                para.AddFormattedText("Resident Floor No to send a command of the destination floor by Call Centre's DTMF key.\n");
                para.AddFormattedText("Ex: Residence room number is A*501 and Resident Floor No is 05.\n");
                // Inserts four space characters before the key sequence text.
                para.AddSpace(4);
                para.AddFormattedText("Press \"#\",\"0\",\"5\",\"#\".\n\n");

                // Header columns are 6 + 3 + 3 + 6cm. The data table below splits the last 6cm
                // into an empty 1cm cell and 5cm for the floor, so floor values start 1cm to the
                // right of their heading.
                table = section.AddTable();
                table.Style = "Table";
                table.Borders.Visible = false;
                table.AddColumn("6cm"); // Name
                table.AddColumn("3cm"); // Room_No
                table.AddColumn("3cm"); // Extension_No
                table.AddColumn("6cm"); // Resident Floor No

                r1 = table.AddRow();
                r1.Cells[0].AddParagraph("Name");
                r1.Cells[1].AddParagraph("Room_No");
                r1.Cells[2].AddParagraph("Extension_No");
                r1.Cells[3].AddParagraph("Resident Floor No");

                para = section.AddParagraph();
                para.AddFormattedText("---------------------------------------------------------------------------------------------");

                table = section.AddTable();
                table.Style = "Table";
                table.Borders.Visible = false;
                table.AddColumn("6cm");
                table.AddColumn("3cm");
                table.AddColumn("3cm");
                table.AddColumn("1cm");
                table.AddColumn("5cm");

                // Quadruples are read as name, room, extension and floor, and printed in that
                // order. Because the bound is Count - 1, a trailing single leftover entry is
                // skipped. A leftover of two or three entries makes i + 3 run past the end, which
                // throws and gives -1. Example: 9 entries print two rows and ignore the ninth.
                for (int i = 0; i < lstPhoneBook.Count - 1; i = i + 4)
                {
                    r1 = table.AddRow();
                    a = lstPhoneBook[i];
                    b = lstPhoneBook[i + 1];
                    e = lstPhoneBook[i + 2];
                    f = lstPhoneBook[i + 3];

                    r1.Cells[0].AddParagraph(a);
                    r1.Cells[1].AddParagraph(b);
                    r1.Cells[2].AddParagraph(e);
                    // Spacer cell for the 1cm column, left empty to shift the floor value right.
                    r1.Cells[3].AddParagraph(string.Empty);
                    r1.Cells[4].AddParagraph(f);
                }

                // Caution
                para = section.AddParagraph();
                para.AddFormattedText("\n");
                para.AddFormattedText("\n");
                para.AddFormattedText("Caution:\n");
                para.AddFormattedText("Be sure to leave the name column blank in the call center(IP phone's) phonebook.\n");
                para.AddFormattedText("Otherwise, the alarm type and room number will not be displayed on the phone when it is triggered.\n");
                para.AddFormattedText("\n");
                para.AddFormattedText("\n");
                para.AddFormattedText("\n");

                // The file name is built from strOutFilePdf; for example, "East" gives
                // Resource\Phonebook for East.pdf beside the program, which SaveDocumentToFile
                // then starts. Its return value is not read, so a failed save, already reported
                // inside SaveDocumentToFile, still returns 0 here.
                SaveDocumentToFile(mdDoc, @"Resource\Phonebook for " + strOutFilePdf + ".pdf");

                return 0;
            }
            catch (Exception exp)
            {
                // The exception is dropped; callers learn only that building the sheet failed.
                return -1;
            }

        }

        /// <summary>
        /// Opens a bundled guide with the shell, from the Resource folder beside the program.
        /// Returns -1 if the file or an associated viewer cannot be started.
        /// </summary>
        public int PrintProgramOverview()
        {
            try
            {
                Process.Start(ResourcePath(@"Resource\ProgramOverview.pdf"));
                return 0;
            }
            catch (Exception exp)
            {
                return -1;
            }
        }

        /// <summary>
        /// Works like PrintProgramOverview for the bundled DataUsing guide: returns 0 once
        /// Process.Start returns, or -1 if it throws.
        /// </summary>
        public int PrintDataUsing()
        {
            try
            {
                Process.Start(ResourcePath(@"Resource\DataUsing.pdf"));
                return 0;
            }
            catch (Exception exp)
            {
                return -1;
            }
        }

        /// <summary>
        /// Builds the call centre sheet from fixed caution text, common network settings chosen by
        /// BooDHCP, one row per Call Center device and then one row per SIP Phone. Each device type
        /// is taken first from commonInfo and then from every building in list order. Returns 0, or
        /// -1 if building the document or the final Process.Start throws.
        /// </summary>
        public int PrintCallCenterInfo(CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo, string strOutputFile)
        {
            // commonInfo is dereferenced here, outside the try, so a null commonInfo throws to the
            // caller instead of returning -1. The model is filled by
            // CMFunction.GetIPAddressInfoFromConfigFile before any address is read from it.
            var ipAddressInfo = new IPAddressInfoModel(commonInfo.BooCB);
            CMFunction.GetIPAddressInfoFromConfigFile(ipAddressInfo);

            try
            {
                var document = new MigraDoc.DocumentObjectModel.Document();
                var section = document.AddSection();
                var paragraph = section.AddParagraph();
                // The title, caution, instruction and first heading all go into this one
                // paragraph, separated by line breaks.
                paragraph.AddFormattedText("Call Centre Settings");

                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("CAUTION");
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("Password information included. Information management shall be done in user's responsibility.");
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();

                paragraph.AddFormattedText("Set up below items for each Call Center telephone by referring to its operation manual.");
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("< Common Settings >");
                paragraph.AddLineBreak();


                // When BooDHCP is false, five items are listed, including the subnet mask and
                // gateway read from ipAddressInfo. When it is true, only DHCP ON, the DTMF type
                // and the SIP server are listed.
                if (commonInfo.BooDHCP == false)
                {
                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" DHCP setting");
                    // The space counts differ per label so that the colons roughly line up in the
                    // proportional default font. Changing a label means adjusting its count; the
                    // other sheets follow the same scheme.
                    paragraph.AddSpace(7);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("OFF");
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Subnetmask");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    // Address values come from ipAddressInfo through the IPAddressInfoModel key
                    // constants, while the DTMF type is fixed text.
                    paragraph.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.SUBNETMASK));
                    paragraph.AddLineBreak();


                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Default Gateway");
                    paragraph.AddSpace(2);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.GATEWAY_ADDRESS));
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" DTMF type");
                    paragraph.AddSpace(11);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("RFC 2833");
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" SIP Sever");
                    paragraph.AddSpace(12);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.SIP_SERVER_ADDRESS));
                    paragraph.AddLineBreak();
                }
                else
                {
                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" DHCP setting");
                    paragraph.AddSpace(7);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("ON");
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" DTMF type");
                    paragraph.AddSpace(11);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("RFC 2833");
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" SIP Sever");
                    paragraph.AddSpace(12);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.SIP_SERVER_ADDRESS));
                    paragraph.AddLineBreak();
                }

                // paragraph still points at the last bullet from whichever branch ran, so the
                // heading is appended to that bullet's paragraph after two breaks.
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("< Individual Settings >");
                paragraph.AddLineBreak();

                // Follows the same pattern of header table, dashed rule and data table as the
                // phonebook: four 4cm columns, 16cm wide.
                var table = section.AddTable();
                table.Style = "Table";
                table.Borders.Visible = false;
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                var row = table.AddRow();
                row.Cells[0].AddParagraph("Name");
                row.Cells[1].AddParagraph("IP Address");
                row.Cells[2].AddParagraph("Extension No");
                row.Cells[3].AddParagraph("Password");
                // This break goes into the paragraph before the header table, not after it,
                // because paragraph has not been reassigned since the table was added.
                paragraph.AddLineBreak();

                paragraph = section.AddParagraph();
                // Called with no argument, AddFormattedText adds an empty formatted run ahead of
                // the dashed rule.
                paragraph.AddFormattedText();
                paragraph.AddFormattedText("---------------------------------------------------------------------------------------------");
                paragraph.AddLineBreak();

                table = section.AddTable();
                table.Style = "Table";
                table.Borders.Visible = false;
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");

                // Rows are grouped by device type, not by source. Call Center devices come from
                // commonInfo and then from each building, and only after that do SIP Phones follow
                // in the same two passes.
                if (commonInfo != null && commonInfo.LstEquipInfo != null)
                {
                    for (int i = 0; i < commonInfo.LstEquipInfo.Count; i++)
                    {
                        var equipInfo = commonInfo.LstEquipInfo[i];
                        // The match is exact and case-sensitive. An entry with a null StrEquipName
                        // throws here, and the whole sheet returns -1.
                        if (equipInfo.StrEquipName.Equals("Call Center"))
                        {
                            row = table.AddRow();
                            // The name cell is StrTerminalType and StrName joined with nothing
                            // between them.
                            row.Cells[0].AddParagraph(equipInfo.StrTerminalType + equipInfo.StrName);
                            // A device whose IP address is null or empty shows Auto instead.
                            if (!string.IsNullOrEmpty(equipInfo.StrIP))
                            {
                                row.Cells[1].AddParagraph(equipInfo.StrIP);
                            }
                            else
                            {
                                row.Cells[1].AddParagraph("Auto");
                            }
                            row.Cells[2].AddParagraph(equipInfo.StrCode);
                            // The password is printed as stored, matching the caution at the top
                            // of the sheet.
                            row.Cells[3].AddParagraph(equipInfo.StrPwd);
                        }
                    }
                }

                if (lstBuildingEquipInfo != null)
                {
                    for (int j = 0; j < lstBuildingEquipInfo.Count; j++)
                    {
                        // Null buildings and buildings without an equipment list are skipped, and
                        // lstBuildingEquipInfo itself may be null.
                        if (lstBuildingEquipInfo[j] != null && lstBuildingEquipInfo[j].LstEquipInfo != null)
                        {
                            for (int i = 0; i < lstBuildingEquipInfo[j].LstEquipInfo.Count; i++)
                            {
                                var equipInfo = lstBuildingEquipInfo[j].LstEquipInfo[i];
                                if (equipInfo.StrEquipName.Equals("Call Center"))
                                {
                                    row = table.AddRow();
                                    row.Cells[0].AddParagraph(equipInfo.StrTerminalType + equipInfo.StrName);
                                    if (!string.IsNullOrEmpty(equipInfo.StrIP))
                                    {
                                        row.Cells[1].AddParagraph(equipInfo.StrIP);
                                    }
                                    else
                                    {
                                        row.Cells[1].AddParagraph("Auto");
                                    }
                                    row.Cells[2].AddParagraph(equipInfo.StrCode);
                                    row.Cells[3].AddParagraph(equipInfo.StrPwd);
                                }
                            }
                        }
                    }
                }

                if (commonInfo != null && commonInfo.LstEquipInfo != null)
                {
                    for (int i = 0; i < commonInfo.LstEquipInfo.Count; i++)
                    {
                        var equipInfo = commonInfo.LstEquipInfo[i];
                        // Second pass over the same lists for SIP Phone entries, so they follow
                        // all call centre rows.
                        if (equipInfo.StrEquipName.Equals("SIP Phone"))
                        {
                            row = table.AddRow();
                            row.Cells[0].AddParagraph(equipInfo.StrTerminalType + equipInfo.StrName);
                            if (!string.IsNullOrEmpty(equipInfo.StrIP))
                            {
                                row.Cells[1].AddParagraph(equipInfo.StrIP);
                            }
                            else
                            {
                                row.Cells[1].AddParagraph("Auto");
                            }
                            row.Cells[2].AddParagraph(equipInfo.StrCode);
                            row.Cells[3].AddParagraph(equipInfo.StrPwd);
                        }
                    }
                }

                if (lstBuildingEquipInfo != null)
                {
                    for (int j = 0; j < lstBuildingEquipInfo.Count; j++)
                    {
                        if (lstBuildingEquipInfo[j] != null && lstBuildingEquipInfo[j].LstEquipInfo != null)
                        {
                            for (int i = 0; i < lstBuildingEquipInfo[j].LstEquipInfo.Count; i++)
                            {
                                var equipInfo = lstBuildingEquipInfo[j].LstEquipInfo[i];
                                if (equipInfo.StrEquipName.Equals("SIP Phone"))
                                {
                                    row = table.AddRow();
                                    row.Cells[0].AddParagraph(equipInfo.StrTerminalType + equipInfo.StrName);
                                    if (!string.IsNullOrEmpty(equipInfo.StrIP))
                                    {
                                        row.Cells[1].AddParagraph(equipInfo.StrIP);
                                    }
                                    else
                                    {
                                        row.Cells[1].AddParagraph("Auto");
                                    }
                                    row.Cells[2].AddParagraph(equipInfo.StrCode);
                                    row.Cells[3].AddParagraph(equipInfo.StrPwd);
                                }
                            }
                        }
                    }
                }

                // SaveDocumentToFile resolves strOutputFile under the program folder and reports
                // its own failures. The Process.Start after it resolves the path the same way, so
                // it targets the written file.
                SaveDocumentToFile(document, strOutputFile);
                Process.Start(ResourcePath(strOutputFile));
            }
            catch (Exception exp)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Builds the IP camera sheet the same way as PrintCallCenterInfo, with fixed RTSP and
        /// compression items and one row per IP Camera from commonInfo and then from each building.
        /// The user name column is fixed at monitor. commonInfo must not be null, since BooCB is
        /// read before the try.
        /// </summary>
        public int PrintIPCameraInfo(CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo, string strOutputFile)
        {
            var ipAddressInfo = new IPAddressInfoModel(commonInfo.BooCB);
            CMFunction.GetIPAddressInfoFromConfigFile(ipAddressInfo);

            try
            {
                var document = new MigraDoc.DocumentObjectModel.Document();
                var section = document.AddSection();
                var paragraph = section.AddParagraph();
                paragraph.AddFormattedText("IP Camera Settings");

                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("CAUTION");
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("Password information included. Information management shall be done in user's responsibility.");
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();

                paragraph.AddFormattedText("Set up below items for each IP camera by referring to its operation manual.");
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("(Lorvolin E-series or i-PRO series are recommended.)");
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("< Common Settings >");
                paragraph.AddLineBreak();

                if (commonInfo.BooCB == false)
                {
                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" DHCP setting");
                    paragraph.AddSpace(13);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("OFF");
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Subnetmask");
                    paragraph.AddSpace(14);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.SUBNETMASK));
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Default Gateway");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.GATEWAY_ADDRESS));
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    // RTSP authentication and compression are fixed text, not read from any model.
                    paragraph.AddFormattedText(" RTSP Authentication");
                    paragraph.AddSpace(3);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("Basic");
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Compression");
                    paragraph.AddSpace(14);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("H.264");
                    paragraph.AddLineBreak();
                }
                else
                {
                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" DHCP setting");
                    paragraph.AddSpace(13);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("OFF");
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Subnetmask");
                    paragraph.AddSpace(14);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.SUBNETMASK));
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Default Gateway");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.GATEWAY_ADDRESS));
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" RTSP Authentication");
                    paragraph.AddSpace(3);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("Basic");
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Compression");
                    paragraph.AddSpace(14);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("H.264");
                    paragraph.AddLineBreak();
                }

                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("< Individual Settings >");
                paragraph.AddLineBreak();

                var table = section.AddTable();
                table.Style = "Table";
                table.Borders.Visible = false;
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                var row = table.AddRow();
                row.Cells[0].AddParagraph("Name");
                row.Cells[1].AddParagraph("IP Address");
                row.Cells[2].AddParagraph("User Name");
                row.Cells[3].AddParagraph("Password");
                // As on the call centre sheet, this break lands in the paragraph above the header
                // table.
                paragraph.AddLineBreak();

                paragraph = section.AddParagraph();
                paragraph.AddFormattedText();
                paragraph.AddFormattedText("---------------------------------------------------------------------------------------------");
                paragraph.AddLineBreak();

                table = section.AddTable();
                table.Style = "Table";
                table.Borders.Visible = false;
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");

                if (commonInfo != null && commonInfo.LstEquipInfo != null)
                {
                    for (int i = 0; i < commonInfo.LstEquipInfo.Count; i++)
                    {
                        var equipInfo = commonInfo.LstEquipInfo[i];
                        // Only entries named exactly IP Camera are listed, and rows keep list
                        // order with commonInfo first.
                        if (equipInfo.StrEquipName.Equals("IP Camera"))
                        {
                            row = table.AddRow();
                            row.Cells[0].AddParagraph(equipInfo.StrTerminalType + equipInfo.StrName);
                            if (!string.IsNullOrEmpty(equipInfo.StrIP))
                            {
                                row.Cells[1].AddParagraph(equipInfo.StrIP);
                            }
                            else
                            {
                                row.Cells[1].AddParagraph("Auto");
                            }
                            // Every camera row shows the same literal user name; only the password
                            // comes from the entry.
                            row.Cells[2].AddParagraph("monitor");
                            row.Cells[3].AddParagraph(equipInfo.StrPwd);
                        }
                    }
                }

                if (lstBuildingEquipInfo != null)
                {
                    for (int j = 0; j < lstBuildingEquipInfo.Count; j++)
                    {
                        if (lstBuildingEquipInfo[j] != null && lstBuildingEquipInfo[j].LstEquipInfo != null)
                        {
                            for (int i = 0; i < lstBuildingEquipInfo[j].LstEquipInfo.Count; i++)
                            {
                                var equipInfo = lstBuildingEquipInfo[j].LstEquipInfo[i];
                                if (equipInfo.StrEquipName.Equals("IP Camera"))
                                {
                                    row = table.AddRow();
                                    row.Cells[0].AddParagraph(equipInfo.StrTerminalType + equipInfo.StrName);
                                    if (!string.IsNullOrEmpty(equipInfo.StrIP))
                                    {
                                        row.Cells[1].AddParagraph(equipInfo.StrIP);
                                    }
                                    else { row.Cells[1].AddParagraph("Auto"); }
                                    row.Cells[2].AddParagraph("monitor");
                                    row.Cells[3].AddParagraph(equipInfo.StrPwd);
                                }
                            }
                        }
                    }
                }

                SaveDocumentToFile(document, strOutputFile);
                Process.Start(ResourcePath(strOutputFile));
            }
            catch (Exception exp)
            {
                // Exceptions raised while building the document or starting the file end here.
                // Failures inside SaveDocumentToFile do not reach this catch, since that method
                // catches them itself.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Builds the recorder sheet from fixed common items, a two-column list of NVR devices and
        /// a four-column list of Lobby Station entries with user name admin and each station's
        /// StrONVIFpassword, then closing instructions for the stations' web settings. Sources and
        /// row order follow PrintCallCenterInfo, and commonInfo must not be null.
        /// </summary>
        public int PrintNVRInfo(CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo, string strOutputFile)
        {
            var ipAddressInfo = new IPAddressInfoModel(commonInfo.BooCB);
            CMFunction.GetIPAddressInfoFromConfigFile(ipAddressInfo);

            try
            {
                var document = new MigraDoc.DocumentObjectModel.Document();
                var section = document.AddSection();
                var paragraph = section.AddParagraph();
                paragraph.AddFormattedText("Network Video Recorder Settings");

                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("CAUTION");
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("Password information included. Information management shall be done in user's responsibility.");
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();

                paragraph.AddFormattedText("Set up below items for each NVR by referring to its operation manual.");
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("(Lorvolin E-series are recommended.)");
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("< Common Settings >");
                paragraph.AddLineBreak();

                if (commonInfo.BooCB == false)
                {
                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" DHCP setting");
                    paragraph.AddSpace(13);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("OFF");
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Subnetmask");
                    paragraph.AddSpace(14);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.SUBNETMASK));
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Default Gateway");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.GATEWAY_ADDRESS));
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Manufacturer");
                    paragraph.AddSpace(13);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    // Manufacturer is printed as ONVIF for every recorder, next to the ONVIF
                    // passwords listed for the lobby stations further down.
                    paragraph.AddFormattedText("ONVIF");
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Compression");
                    paragraph.AddSpace(13);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("H.264");
                    paragraph.AddLineBreak();
                }
                else
                {
                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" DHCP setting");
                    paragraph.AddSpace(13);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("OFF");
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Subnetmask");
                    paragraph.AddSpace(14);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.SUBNETMASK));
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Default Gateway");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.GATEWAY_ADDRESS));
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Manufacturer");
                    paragraph.AddSpace(13);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("ONVIF");
                    paragraph.AddLineBreak();

                    paragraph = section.AddParagraph();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Compression");
                    paragraph.AddSpace(13);
                    paragraph.AddFormattedText(":");
                    paragraph.AddSpace(8);
                    paragraph.AddFormattedText("H.264");
                    paragraph.AddLineBreak();
                }

                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("< Individual Settings >");
                paragraph.AddLineBreak();

                // Only the name and IP address are listed for recorders, so this table has two
                // columns.
                var table = section.AddTable();
                table.Style = "Table";
                table.Borders.Visible = false;
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                var row = table.AddRow();
                row.Cells[0].AddParagraph("Name");
                row.Cells[1].AddParagraph("IP Address");
                paragraph.AddLineBreak();

                paragraph = section.AddParagraph();
                paragraph.AddFormattedText();
                paragraph.AddFormattedText("---------------------------------------------------------------------------------------------");
                paragraph.AddLineBreak();

                table = section.AddTable();
                table.Style = "Table";
                table.Borders.Visible = false;
                table.AddColumn("4cm");
                table.AddColumn("4cm");

                if (commonInfo != null && commonInfo.LstEquipInfo != null)
                {
                    for (int i = 0; i < commonInfo.LstEquipInfo.Count; i++)
                    {
                        var equipInfo = commonInfo.LstEquipInfo[i];
                        if (equipInfo.StrEquipName.Equals("NVR"))
                        {
                            row = table.AddRow();
                            row.Cells[0].AddParagraph(equipInfo.StrTerminalType + equipInfo.StrName);
                            if (!string.IsNullOrEmpty(equipInfo.StrIP))
                            {
                                row.Cells[1].AddParagraph(equipInfo.StrIP);
                            }
                            else
                            {
                                row.Cells[1].AddParagraph("Auto");
                            }
                        }
                    }
                }

                if (lstBuildingEquipInfo != null)
                {
                    for (int j = 0; j < lstBuildingEquipInfo.Count; j++)
                    {
                        if (lstBuildingEquipInfo[j] != null && lstBuildingEquipInfo[j].LstEquipInfo != null)
                        {
                            for (int i = 0; i < lstBuildingEquipInfo[j].LstEquipInfo.Count; i++)
                            {
                                var equipInfo = lstBuildingEquipInfo[j].LstEquipInfo[i];
                                if (equipInfo.StrEquipName.Equals("NVR"))
                                {
                                    row = table.AddRow();
                                    row.Cells[0].AddParagraph(equipInfo.StrTerminalType + equipInfo.StrName);
                                    if (!string.IsNullOrEmpty(equipInfo.StrIP))
                                    {
                                        row.Cells[1].AddParagraph(equipInfo.StrIP);
                                    }
                                    else
                                    {
                                        row.Cells[1].AddParagraph("Auto");
                                    }
                                }
                            }
                        }
                    }
                }

                // A new paragraph is needed here because the previous one comes before the NVR
                // tables, and appending to it would place this text above them.
                paragraph = section.AddParagraph();
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("Select from following Lobby Stations which is recorded by NVR and set following value.");

                table = section.AddTable();
                table.Style = "Table";
                table.Borders.Visible = false;
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                row = table.AddRow();
                row.Cells[0].AddParagraph("Name");
                row.Cells[1].AddParagraph("IP Address");
                row.Cells[2].AddParagraph("User Name");
                row.Cells[3].AddParagraph("Password");
                // paragraph is the one created just above, which comes before this header table,
                // so the break is added above the table.
                paragraph.AddLineBreak();

                paragraph = section.AddParagraph();
                paragraph.AddFormattedText("---------------------------------------------------------------------------------------------");
                paragraph.AddLineBreak();

                table = section.AddTable();
                table.Style = "Table";
                table.Borders.Visible = false;
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");
                table.AddColumn("4cm");

                if (commonInfo != null && commonInfo.LstEquipInfo != null)
                {
                    for (int i = 0; i < commonInfo.LstEquipInfo.Count; i++)
                    {
                        var equipInfo = commonInfo.LstEquipInfo[i];
                        // Unlike the earlier loops, this one skips null entries before reading
                        // StrEquipName.
                        if (equipInfo != null && equipInfo.StrEquipName.Equals("Lobby Station"))
                        {
                            row = table.AddRow();
                            row.Cells[0].AddParagraph(equipInfo.StrTerminalType + equipInfo.StrName);
                            if (!string.IsNullOrEmpty(equipInfo.StrIP))
                            {
                                row.Cells[1].AddParagraph(equipInfo.StrIP);
                            }
                            else
                            {
                                row.Cells[1].AddParagraph("Auto");
                            }
                            // The user name is fixed at admin, and the password is the station's
                            // StrONVIFpassword rather than its StrPwd.
                            row.Cells[2].AddParagraph("admin");

                            row.Cells[3].AddParagraph(equipInfo.StrONVIFpassword);
                        }
                    }
                }

                if (lstBuildingEquipInfo != null)
                {
                    for (int j = 0; j < lstBuildingEquipInfo.Count; j++)
                    {
                        if (lstBuildingEquipInfo[j] != null && lstBuildingEquipInfo[j].LstEquipInfo != null)
                        {
                            for (int i = 0; i < lstBuildingEquipInfo[j].LstEquipInfo.Count; i++)
                            {
                                var equipInfo = lstBuildingEquipInfo[j].LstEquipInfo[i];
                                if (equipInfo != null && equipInfo.StrEquipName.Equals("Lobby Station"))
                                {
                                    row = table.AddRow();
                                    row.Cells[0].AddParagraph(equipInfo.StrTerminalType + equipInfo.StrName);
                                    if (!string.IsNullOrEmpty(equipInfo.StrIP))
                                    {
                                        row.Cells[1].AddParagraph(equipInfo.StrIP);
                                    }
                                    else
                                    {
                                        row.Cells[1].AddParagraph("Auto");
                                    }
                                    row.Cells[2].AddParagraph("admin");

                                    row.Cells[3].AddParagraph(equipInfo.StrONVIFpassword);
                                }
                            }
                        }
                    }
                }

                // The closing instructions are fixed text and do not depend on the inputs.
                paragraph = section.AddParagraph();
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("< Lobby Station's WEB Settings >");
                paragraph.AddLineBreak();
                paragraph.AddCharacter(SymbolName.Bullet);
                paragraph.AddFormattedText(" Motion Detection is a trigger of recording starting.");
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("In the WEB setting of Lobby Station, set Auto Notify to \"ON\".");
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("(Refer to Local Config - Local Config / A&C Manager / Talk Manager.)");

                SaveDocumentToFile(document, strOutputFile);
                Process.Start(ResourcePath(strOutputFile));
            }
            catch (Exception exp)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Builds the network settings sheet. When BooCB is false, it prints only the DHCP server
        /// part with the gateway and the assignment range. When BooCB is true, it prints the
        /// control box addresses, user count, DSP address and data folder, then the same DHCP part.
        /// intTotalDevice is printed only in the BooCB true branch.
        /// </summary>
        public int PrintOtherInfo(CommonInfoModel commonInfo, int intTotalDevice, string strOutputFile)
        {
            var ipAddressInfo = new IPAddressInfoModel(commonInfo.BooCB);
            CMFunction.GetIPAddressInfoFromConfigFile(ipAddressInfo);

            try
            {
                var document = new MigraDoc.DocumentObjectModel.Document();
                var section = document.AddSection();
                var paragraph = section.AddParagraph();
                // Built from CMConstant.ROOT_FOLDER_PATH, the current project name held statically
                // on StartApplicationForm, and CMConstant.CONTROL_BOX_FOLDER. A null project name
                // makes Path.Combine throw, which returns -1 even when the folder would not be
                // printed.
                var projectPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, StartApplicationForm.strCurNameProject, CMConstant.CONTROL_BOX_FOLDER);

                paragraph.AddFormattedText("Other Settings");
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();

                if (commonInfo.BooCB == false)
                {
                    paragraph.AddFormattedText("<< When using DHCP server >>");
                    paragraph.AddLineBreak();
                    paragraph.AddLineBreak();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    // All text goes into one paragraph, and each bullet ends with a line break
                    // rather than starting a new paragraph.
                    paragraph.AddFormattedText("Default gate way setting : " + ipAddressInfo.GetIPAddress(IPAddressInfoModel.GATEWAY_ADDRESS));
                    paragraph.AddLineBreak();

                    paragraph.AddCharacter(SymbolName.Bullet);
                    // The range is printed as start ~ end/prefix length. GetEndAddress takes
                    // BooCB, so the end address depends on the same flag that built the model.
                    paragraph.AddFormattedText("IP address auto assignment : " + ipAddressInfo.GetIPAddress(IPAddressInfoModel.START_ADDRESS) +
                                               " ~ " + ipAddressInfo.GetEndAddress(commonInfo.BooCB) + "/" + ipAddressInfo.GetSubnetCIDR());
                }
                else
                {
                    paragraph.AddFormattedText("Refer to operation manual of the Control Box about the setting.");
                    paragraph.AddLineBreak();
                    paragraph.AddCharacter(SymbolName.Bullet);
                    // When BooCB is true, the sheet shows the SIP server address as the control
                    // box's own IP address.
                    paragraph.AddFormattedText(" IP Address : " + ipAddressInfo.GetIPAddress(IPAddressInfoModel.SIP_SERVER_ADDRESS));
                    paragraph.AddLineBreak();

                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Subnetmask : " + ipAddressInfo.GetIPAddress(IPAddressInfoModel.SUBNETMASK));
                    paragraph.AddLineBreak();

                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Default Gateway : " + ipAddressInfo.GetIPAddress(IPAddressInfoModel.GATEWAY_ADDRESS));
                    paragraph.AddLineBreak();

                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Number of Users : ");
                    paragraph.AddFormattedText(intTotalDevice.ToString());//don't use AddText method, it use AddFormattedText method insteat in order that the space won't be lost.
                    paragraph.AddLineBreak();

                    paragraph.AddCharacter(SymbolName.Bullet);
                    // The DSP address comes from GetCBDSPAddress rather than from a key constant.
                    paragraph.AddFormattedText(" IP Address for DSP : " + ipAddressInfo.GetCBDSPAddress());
                    paragraph.AddLineBreak();

                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" Control Box's Data folder : ");//don't use AddText method, it use AddFormattedText method insteat in order that the space won't be lost.
                    paragraph.AddFormattedText(projectPath);
                    paragraph.AddLineBreak();
                    paragraph.AddLineBreak();

                    paragraph.AddFormattedText("<< When using DHCP server >>");
                    paragraph.AddLineBreak();

                    paragraph.AddCharacter(SymbolName.Bullet);
                    // Fixed text naming the mode to choose; the assignment range after it is
                    // computed as in the other branch.
                    paragraph.AddFormattedText(" DHCP Server/DHCP Relay Agent/Disable : DHCP Server");
                    paragraph.AddLineBreak();

                    paragraph.AddCharacter(SymbolName.Bullet);
                    paragraph.AddFormattedText(" IP address auto assignment : " + ipAddressInfo.GetIPAddress(IPAddressInfoModel.START_ADDRESS) +
                                               " ~ " + ipAddressInfo.GetEndAddress(commonInfo.BooCB) + "/" + ipAddressInfo.GetSubnetCIDR());
                }

                SaveDocumentToFile(document, strOutputFile);
                Process.Start(ResourcePath(strOutputFile));
            }
            catch (Exception exp)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Starts the bundled room-number data delivery guide, returning 0 or -1 like
        /// PrintProgramOverview.
        /// </summary>
        public int Data_Delivery_Using_The_Room_Number()
        {
            try
            {
                Process.Start(ResourcePath(@"Resource\DataDeliveryUsingTheRoomNumber.pdf"));
                return 0;
            }
            catch (Exception exp)
            {
                return -1;
            }
        }

        /// <summary>
        /// Builds the lift sheet from a fixed DHCP OFF item, the subnet mask and gateway from
        /// ipAddressInfo, and one row per lift in every building with its name and IP.
        /// SaveDocumentToFile also starts the file. Exceptions inside the try are shown in a
        /// MessageBox with the exception text, and 0 is returned either way.
        /// </summary>
        public int PrintLiftSettingInfor(BuildingLiftSettingDataModel liftDataModel, CommonInfoModel commonInfo, string strOutputFile)
        {
            // commonInfo is read outside the try, so a null commonInfo throws to the caller rather
            // than reaching the MessageBox.
            var ipAddressInfo = new IPAddressInfoModel(commonInfo.BooCB);
            CMFunction.GetIPAddressInfoFromConfigFile(ipAddressInfo);
            try
            {
                MigraDoc.DocumentObjectModel.Document doc = new MigraDoc.DocumentObjectModel.Document();
                MigraDoc.DocumentObjectModel.Section section = doc.AddSection();

                MigraDoc.DocumentObjectModel.Paragraph para = section.AddParagraph();
                para.AddFormattedText("Lift Settings");
                para.AddLineBreak();
                para.AddLineBreak();
                para.AddLineBreak();

                para = section.AddParagraph();
                // Seven leading spaces indent each bullet on this sheet.
                para.AddSpace(7);
                para.AddCharacter(SymbolName.Bullet);
                para.AddFormattedText(" DHCP setting");
                para.AddSpace(5);
                para.AddFormattedText(":");
                para.AddSpace(3);
                para.AddFormattedText("OFF");
                para.AddLineBreak();

                para = section.AddParagraph();
                para.AddSpace(7);
                para.AddCharacter(SymbolName.Bullet);
                para.AddFormattedText(" Subnetmask");
                para.AddSpace(6);
                para.AddFormattedText(":");
                para.AddSpace(3);
                para.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.SUBNETMASK));
                para.AddLineBreak();

                para = section.AddParagraph();
                para.AddSpace(7);
                para.AddCharacter(SymbolName.Bullet);
                para.AddFormattedText(" Default Gateway");
                para.AddFormattedText(":");
                para.AddSpace(3);
                para.AddFormattedText(ipAddressInfo.GetIPAddress(IPAddressInfoModel.GATEWAY_ADDRESS));
                para.AddLineBreak();

                para.AddLineBreak();
                para = section.AddParagraph();
                // Column headings are typed as spaced text in a paragraph rather than a header
                // table, followed by a shorter dashed rule.
                para.AddSpace(8);
                para.AddFormattedText("Lift Name");
                para.AddSpace(10);
                para.AddFormattedText("Ip Address");
                para.AddLineBreak();
                para.AddFormattedText("----------------------------------------------");

                MigraDoc.DocumentObjectModel.Tables.Table liftTable = section.AddTable();
                liftTable.Style = "Table";
                liftTable.Borders.Visible = false;
                // The 1cm first column is never filled; it indents the name and IP columns.
                liftTable.AddColumn("1cm");
                liftTable.AddColumn("3cm");
                liftTable.AddColumn("3cm");

                var row = new MigraDoc.DocumentObjectModel.Tables.Row();


                var mapBuildingLiftSetting = liftDataModel.mapBuildingLiftSettingCurrentProject;
                bool booOverWriteLiftIP;
                // IPGeneration runs on liftDataModel before the map is read, with the same BooCB
                // setting, so the IpAddress values printed below are those present after that
                // call.
                liftDataModel.IPGeneration(out booOverWriteLiftIP, commonInfo.BooCB);
                // Rows follow the enumeration order of the building map, and within each building
                // the order of its MapLift.
                foreach (KeyValuePair<string, BuildingLiftDataModel> bld in mapBuildingLiftSetting)
                {
                    BuildingLiftDataModel liftIndDataModel = bld.Value;
                    foreach (KeyValuePair<string, LiftIndividualModelInternal> ld in liftIndDataModel.MapLift)
                    {
                        LiftIndividualModelInternal liftIndModel = ld.Value;
                        row = liftTable.AddRow();
                        row.Cells[1].AddParagraph(liftIndModel.LiftName);
                        String strTmpIP = "0.1.1.1";//this is a dummy value used to show if there is no IP.
                        // Only a null or empty IpAddress falls back to the fixed text; any other
                        // value is printed as stored.
                        if (!string.IsNullOrEmpty(liftIndModel.IpAddress))
                            strTmpIP = liftIndModel.IpAddress;
                        row.Cells[2].AddParagraph(strTmpIP);
                    }
                }
                // A final paragraph with a line break and fourteen spaces is added after the
                // table, before saving.
                para = section.AddParagraph();
                para.AddLineBreak();
                para.AddSpace(14);
                SaveDocumentToFile(doc, strOutputFile);
            }
            catch (Exception exp)
            {
                // The full exception text, stack trace included, is shown to the user, and the
                // method goes on to return 0.
                MessageBox.Show("" + exp);
            }
            return 0;
        }
    }
}
