/*
 * Tests that open Form1 through a ReportingSession with a report type, test id, mode and language.
 * Each test checks the page list, the message boxes and the preview files in the session's LL
 * folder. Tests are run one at a time because each session's timer closes every open form in the
 * process. Two sessions at once would answer each other's windows.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using combit.ListLabel25;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Selmetra.Tests
{
    /// <summary>
    /// Reporting's jobs, through Form1 as the DMS creates it, on the sample DMS: test 10007 has
    /// two distribution boards and 45 observations, test 10008 no board and two observations.
    /// </summary>
    public class ReportingTests
    {
        [Fact]
        public void LoadingATypeWithItsOwnMethodPrintsEveryPartTwiceWithTheTotals()
        {
            using (var dms = new ReportingSession())
            {
                dms.Open("DPN1");

                // The part page counts are 1+1+1+2+2+1 = 8, which is the page count checked below.
                Assert.Equal(new[] { "All pages", "Page 1 (1page(s))", "Page 2 (1 page(s))", "Page 3 (1 page(s))", "Page 4 (2 page(s))", "Observations (2 page(s))", "Summary (1 page(s))" }, dms.Items);
                // Two message boxes come from the form's two loops over parts, one counting part
                // pages and one counting check pages.
                Assert.Equal(new[] { "pagesInPart[5]=2pagesInPart[6]=1", "pagesInCheck[5]=2pagesInCheck[6]=1" }, dms.Messages);
                var pages = ReportingSession.PageTexts(dms.LL("DPN1_data.ll"));
                Assert.Equal(8, pages.Length);
                // Each page that names its part reports the certificate total.
                Assert.All(pages.Where(page => page.Contains("Part ")), page => Assert.Contains("certificate 8 page(s)", page));
            }
        }

        /// <summary>
        /// pageCount is the sum of the part page counts, e.g. ICM2 1+1+1+2+2+2 = 9 and IPM2
        /// 1+1+1+1+2+2+2+1 = 11.
        /// </summary>
        [Theory]
        [InlineData("ICM2", "Page 1 (1page(s))|Page 2 (1 page(s))|Page 3 (1 page(s))|Page 4 (2 page(s))|Page 5 (2 page(s))|Comments (2 page(s))", 9, "Logo /logo.png, offset 5 7")]
        [InlineData("IPM2", "Page 1 (1page(s))|Page 2 (1 page(s))|Page 3 (1 page(s))|Page 4 (1 page(s))|Page 5 (2 page(s))|Page 6 (2 page(s))|Observations (2 page(s))|Summary (1 page(s))", 11, "Logo /logo.png, offset 5 7")]
        [InlineData("NicPeriodic2012", "Page 1 (1page(s))|Page 2 (1 page(s))|Page 3 (1 page(s))|Page 4 (1 page(s))|Page 5 (2 page(s))|Page 6 (2 page(s))|Observations (2 page(s))|Summary (1 page(s))", 11, "A6 field 1 ... A6 field 160; A7 field 1 ... A7 field 78")]
        public void TheOtherTypesWithTheirOwnMethodPrintEveryPart(string type, string parts, int pageCount, string firstPage)
        {
            using (var dms = new ReportingSession())
            {
                dms.Open(type);

                Assert.Equal(new[] { "All pages" }.Concat(parts.Split('|')), dms.Items);
                var pages = ReportingSession.PageTexts(dms.LL(type + "_data.ll"));
                Assert.Equal(pageCount, pages.Length);
                Assert.Contains(firstPage, pages[0]);
                // The total reported on the first page must match the pages actually in the file.
                Assert.Contains("certificate " + pageCount + " page(s)", pages[0]);
            }
        }

        [Fact]
        public void TheGenericPartLoopLeavesPartFourOutOfTheTotalOfTheIetIcTypes()
        {
            using (var dms = new ReportingSession())
            {
                dms.Open("IETIC1");

                Assert.Equal(new[] { "All pages", "Page 1 (1page(s))", "Page 2 (1 page(s))", "Page 3 (2 page(s))", "Page 4 (2 page(s))" }, dms.Items);
                // IETIC1's preview file ends in _all.ll, not _data.ll.
                var pages = ReportingSession.PageTexts(dms.LL("IETIC1_all.ll"));
                Assert.Equal(6, pages.Length);
                // The total is 4, not 6: part four's 2 pages are left out, as the test name says.
                Assert.All(pages.Where(page => page.Contains("Part ")), page => Assert.Contains("certificate 4 page(s)", page));
            }
        }

        [Fact]
        public void TheEasyListTypePrintsItsTwoPartsThroughTheGenericPartLoop()
        {
            using (var dms = new ReportingSession())
            {
                dms.Open("ListLabelEasy");

                // No message boxes appear at all for this type.
                Assert.Empty(dms.Messages);
                Assert.Equal(new[] { "All pages", "Page 1 (1page(s))", "Page 2 (2 page(s))" }, dms.Items);
                // The two parts give 1+2 = 3 pages.
                Assert.Equal(3, ReportingSession.PageTexts(dms.LL("ListLabelEasy_data.ll")).Length);
            }
        }

        [Fact]
        public void EveryPageGetsThePageVariablesAndIetPir2012TheA7Fields()
        {
            using (var dms = new ReportingSession())
            {
                dms.Open("IETPIR2012");

                Assert.Equal(new[] { "All pages", "Page 1 (2 page(s))", "Page 2 (1 page(s))", "Schedule of test results (2 page(s))", "Observations (2 page(s))", "Guidance (1 page)" }, dms.Items);
                var pages = ReportingSession.PageTexts(dms.LL("IETPIR2012_all.ll"));
                Assert.Equal(7, pages.Length);
                Assert.Contains("A7 field 1 ... A7 field 136", pages[0]);
                Assert.Contains("Logo /logo.png, offset 5 7", pages[0]);
                // Index 3 is the fourth page: part 1's two pages, part 2's one, then part 3's
                // first.
                Assert.Contains("Part 3, page 1; part 2 page(s), certificate 7 page(s)", pages[3]);
                Assert.Contains("Observations (2 check page(s))", pages[4]);
            }
        }

        [Fact]
        public void WithoutADistributionBoardTheBoardPartIsSkippedAndCannotBeAskedFor()
        {
            using (var dms = new ReportingSession())
            {
                dms.Open("IETIC1", 10008);

                // Index 3 is Page 3, the distribution board part, with no pages for test 10008.
                Assert.Equal("Page 3 (0 page(s))", dms.Items[3]);
                var pages = ReportingSession.PageTexts(dms.LL("IETIC1_all.ll"));
                Assert.Equal(3, pages.Length);
                Assert.DoesNotContain(pages, page => page.Contains("Schedule of test results"));

                // Command 0 is preview, and page index 3 asks for the missing part.
                dms.Go(0, 3);

                Assert.Equal("This part does not exist because no distribution is present", dms.Messages.Single());
                // The preview stays hidden after the refusal.
                Assert.False(dms.Control<ListLabelPreviewControl>("listLabelPreviewControl1").Visible);
            }
        }

        [Fact]
        public void TheCommentsPartIsUsedOnlyWhenItsCheckRunsPastOnePage()
        {
            using (var dms = new ReportingSession())
            {
                dms.Open("DCM2");

                // With test 10007 the comments check runs past one page, so the part is listed.
                Assert.Equal("Comments (2 page(s))", dms.Items.Last());
                Assert.Equal(6, ReportingSession.PageTexts(dms.LL("DCM2_data.ll")).Length);
            }
            using (var dms = new ReportingSession())
            {
                dms.Open("DCM2", 10008);

                // With test 10008 no Comments entry appears, and the parts give 1+1+0 = 2 pages.
                Assert.Equal(new[] { "All pages", "Page 1 (1page(s))", "Page 2 (1 page(s))", "Page 3 (0 page(s))" }, dms.Items);
                Assert.Equal(2, ReportingSession.PageTexts(dms.LL("DCM2_data.ll")).Length);
            }
        }

        [Fact]
        public void AnUnknownReportTypeSaysSoAndPrintsNothing()
        {
            using (var dms = new ReportingSession())
            {
                dms.Open("IETXX");

                Assert.Equal("unknown certificate", dms.Messages.Single());
                Assert.Equal(new[] { "All pages" }, dms.Items);
                // LL("") is the LL folder itself, and it stays empty.
                Assert.Empty(Directory.GetFiles(dms.LL("")));
            }
        }

        [Fact]
        public void PreviewShowsAllPagesOrOnePartAndItsExitButtonHidesIt()
        {
            using (var dms = new ReportingSession())
            {
                dms.Open("DPN1");
                var preview = dms.Control<ListLabelPreviewControl>("listLabelPreviewControl1");

                // Page index 0 previews the whole certificate file.
                dms.Go(0, 0);
                Assert.True(preview.Visible);
                Assert.EndsWith("LL\\DPN1_data.ll", preview.FileName);

                // Page index 5 previews part 5's own file, which has the _5 suffix.
                dms.Go(0, 5);
                Assert.EndsWith("LL\\DPN1_data_5.ll", preview.FileName);

                // Toolbar item 6 is Exit. Its ButtonPress hides the preview and clears FileName.
                preview.Controls.OfType<ToolStrip>().Single().Items[6].PerformClick();
                Assert.False(preview.Visible);
                Assert.Equal("", preview.FileName);

                // A part can be previewed again after Exit.
                dms.Go(0, 5);
                Assert.True(preview.Visible);
                Assert.EndsWith("LL\\DPN1_data_5.ll", preview.FileName);
            }
        }

        [Fact]
        public void PrintSendsThePagesToThePrinter()
        {
            // The test expects the default printer to write its output as PDF files into the
            // user's PDF folder.
            var printed = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            var before = Directory.Exists(printed) ? Directory.GetFiles(printed) : new string[0];
            using (var dms = new ReportingSession())
            {
                dms.Open("DCM2", 10008);

                dms.Go(1, 0);

                Assert.Empty(dms.Messages);
                // Polls up to 120 × 500 ms = 60 s until the folder has more files than before.
                for (var i = 0; i < 120 && (!Directory.Exists(printed) || Directory.GetFiles(printed).Length == before.Length); i++)
                {
                    Thread.Sleep(500);
                }
                // Exactly one new file must appear, and its content must start with the PDF
                // header.
                var pdf = Directory.GetFiles(printed).Except(before).Single();
                Assert.StartsWith("%PDF", File.ReadAllText(pdf));
                File.Delete(pdf);
            }
        }

        [Fact]
        public void SaveAsWritesACopyOfThePreviewFileUnderTheChosenName()
        {
            using (var dms = new ReportingSession())
            {
                dms.Open("DCM2", 10008);
                var copy = Path.Combine(dms.Folder, "copy.ll");
                // The save dialog is recognised by an editable combo box and a Save button. True
                // leaves the window open so the dialog's own Save closes it, and also lets a later
                // tick retry before those controls exist.
                dms.AnswerDialog = dialog =>
                {
                    var name = ReportingSession.All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    var save = ReportingSession.All(dialog).OfType<Button>().FirstOrDefault(b => b.Text == "Save");
                    if (name == null || save == null)
                    {
                        return true;
                    }
                    name.Text = copy;
                    save.PerformClick();
                    return true;
                };

                // Command 2 is Save as, on all pages.
                dms.Go(2, 0);

                // The copy must match the preview file byte for byte.
                Assert.Equal(File.ReadAllBytes(dms.LL("DCM2_data.ll")), File.ReadAllBytes(copy));
            }
        }

        [Fact]
        public void DesignModeDesignsAPartAndReloadsEverythingAfterwards()
        {
            using (var dms = new ReportingSession())
            {
                dms.Open("DPN1", mode: "Design");
                // Design mode adds a fourth command at index 3.
                Assert.Equal("Design", dms.Control<ComboBox>("comboSendTo").Items[3]);

                dms.Go(3, 0);
                // In design mode the page list turns into "All Pages" and one plain number per
                // part.
                Assert.Equal(new[] { "All Pages", "1", "2", "3", "4", "5", "6", "7", "8" }, dms.Items);

                string[] names = null;
                // The designer is answered by reading its list of usable names, replacing the
                // layout with the single line "Observations" and saving.
                dms.AnswerDialog = designer =>
                {
                    names = ReportingSession.All(designer).OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                    ReportingSession.All(designer).OfType<TextBox>().Single().Text = "Observations";
                    ReportingSession.All(designer).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                    return true;
                };
                // Designing part 5 opens and saves its project file LST\DPN1_data_5.lst.
                dms.Go(3, 5);
                // The names cover page variables, table columns and Child.Column names of related
                // tables.
                Assert.Contains("TotalPages5Check", names);
                Assert.Contains("CertNumber", names);
                Assert.Contains("Observation.Description", names);
                Assert.Equal("Observations", File.ReadAllText(Path.Combine(dms.Folder, "LST", "DPN1_data_5.lst")));

                // Previewing again reloads everything. Part 5 shrinks from 2 pages to 1, so the
                // certificate goes from 8 pages to 7.
                dms.Go(0, 0);
                Assert.Equal("Observations (1 page(s))", dms.Items[5]);
                Assert.Equal(7, ReportingSession.PageTexts(dms.LL("DPN1_data.ll")).Length);
            }
        }

        [Fact]
        public void DemoModeDrawsTheDemoTextOnEveryPage()
        {
            // For each page image, looks for any exactly light gray pixel in x 250 to 849 and y
            // 400 to 469. Range(250, 600) and Range(400, 70) give these bounds.
            Func<string, bool[]> watermarked = mode =>
            {
                using (var dms = new ReportingSession())
                {
                    dms.Open("DCM2", 10008, mode);
                    return ReportingSession.PageImages(dms.LL("DCM2_data.ll")).Select(page =>
                        Enumerable.Range(250, 600).Any(x => Enumerable.Range(400, 70).Any(y => page.GetPixel(x, y).ToArgb() == System.Drawing.Color.LightGray.ToArgb()))).ToArray();
                }
            };

            // Test 10008 of DCM2 has two pages, and in Demo mode both carry the mark while Normal
            // mode leaves both clean.
            Assert.Equal(new[] { true, true }, watermarked("Demo"));
            Assert.Equal(new[] { false, false }, watermarked("Normal"));
        }

        [Fact]
        public void GermanUsersGetAGermanPreview()
        {
            using (var dms = new ReportingSession())
            {
                dms.Open("DCM2", 10008, language: "German");
                var preview = dms.Control<ListLabelPreviewControl>("listLabelPreviewControl1");

                // The language field reaches the preview, whose toolbar captions switch to German.
                Assert.Equal(LlLanguage.German, preview.Language);
                Assert.Equal("Beenden", preview.Controls.OfType<ToolStrip>().Single().Items[6].Text);
            }
        }

        [Fact]
        public void CloseClosesTheWindow()
        {
            using (var dms = new ReportingSession())
            {
                dms.Open("DCM2", 10008);

                // okButton closes Form1. Closing a form shown with Show also disposes it.
                dms.Control<Button>("okButton").PerformClick();

                Assert.True(dms.Form.IsDisposed);
            }
        }
    }
}
