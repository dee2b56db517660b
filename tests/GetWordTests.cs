namespace Tests {
    using System;
    using System.IO;
    using GETWORDLib;
    using GetWordStandIn;
    using Xunit;
    
    public class GetWordTests {
        
        /// <summary>
        /// Rows 0, 1 and 3 hold text. Row 2 is empty, which ends the first paragraph and makes
        /// points in row 2 miss.
        /// </summary>
        private readonly GetWordControl control = new GetWordControl("The quick brown fox", "jumps over the dog.", "", "A second paragraph.");
        private readonly GetWord getWord;
        
        /// <summary>
        /// xUnit builds a new instance for every test, so state such as the selection never carries
        /// over between tests.
        /// </summary>
        public GetWordTests() {
            getWord = control.HandOver();
        }
        
        /// <summary>
        /// Points Console.Out at a new writer before AboutBox runs, so the returned text holds only
        /// that call's output.
        /// </summary>
        private string About() {
            StringWriter line = new StringWriter();
            Console.SetOut(line);
            getWord.AboutBox();
            return line.ToString();
        }
        
        [Fact]
        public void SetLicenseIDHandsTheIDOver() {
            getWord.SetLicenseID("ABC-123");
            Assert.Contains("licence ID ABC-123 (not verified)", About());
        }
        
        [Fact]
        public void NotifyWindowsAndDelayAreKept() {
            getWord.SetNofityWnd(100);
            getWord.SetNofityWnd(200);
            getWord.UnSetNofityWnd(100);
            getWord.SetDelay(250);
            Assert.Matches("delay 250 ms.*notify windows \\[200\\]", About());
        }
        
        [Fact]
        public void CaptureSwitchesAreKept() {
            Assert.True(getWord.EnableCursorCapture(true));
            Assert.True(getWord.EnableHotkeyCapture(true, 2, 71));
            Assert.True(getWord.EnableHighlightCapture(false));
            Assert.Contains("cursor capture True, hotkey capture True, highlight capture False", About());
        }
        
        [Fact]
        public void GetStringReadsTheLineUnderThePoint() {
            string text = null;
            int cursor = 0;
            Assert.True(getWord.GetString(90, 20, ref text, ref cursor));
            Assert.Equal("jumps over the dog.", text);
            Assert.Equal(11, cursor);
            Assert.True(getWord.FreeString(ref text));
            Assert.Null(text);
            // Point 8,40 lies in the empty row 2, where no column holds a character.
            Assert.False(getWord.GetString(8, 40, ref text, ref cursor));
        }
        
        [Fact]
        public void GetRectStringReadsTheTextInside() {
            string text = null;
            Assert.True(getWord.GetRectString(0, 32, 0, 80, 32, ref text));
            // Left 32 and right 80 give columns 4 to 9. Only rows 0 and 1 start between top 0 and
            // bottom 32.
            Assert.Equal("quick \ns over", text);
            // Top 64 is below all four rows, since the last one starts at 48. Nothing is read, and
            // a count of 0 gives false.
            Assert.False(getWord.GetRectString(0, 0, 64, 80, 96, ref text));
        }
        
        [Fact]
        public void GetRectStringPairsAreReadOneItemAtATime() {
            string text = null, rects = null, piece = null;
            int length = 0, left = 0, top = 0, right = 0, bottom = 0;
            int count = getWord.GetRectStringPairs(0, 32, 0, 80, 32, ref text, ref rects);
            Assert.Equal(2, count);
            Assert.True(getWord.GetPairItem(count, ref text, ref rects, 1, ref piece, ref length, ref left, ref top, ref right, ref bottom));
            Assert.Equal(new object[] { "s over", 6, 32, 16, 80, 32 }, new object[] { piece, length, left, top, right, bottom });
            // An index equal to the count is out of range.
            Assert.False(getWord.GetPairItem(count, ref text, ref rects, count, ref piece, ref length, ref left, ref top, ref right, ref bottom));
            Assert.True(getWord.FreePairs(ref text, ref rects));
            Assert.Null(text);
            Assert.Null(rects);
        }
        
        [Fact]
        public void GetHighlightTextReadsTheSelection() {
            string text = null;
            Assert.False(getWord.GetHighlightText(0, ref text));
            control.Select(0, 4, 5);
            Assert.True(getWord.GetHighlightText(0, ref text));
            Assert.Equal("quick", text);
        }
        
        [Fact]
        public void GetParagraphReadsTheParagraphAtThePoint() {
            string text = null;
            int cursor = 0, left = 0, top = 0, right = 0, bottom = 0;
            Assert.True(getWord.GetParagraph(50, 20, ref text, ref cursor, ref left, ref top, ref right, ref bottom));
            Assert.Equal("The quick brown fox\njumps over the dog.", text);
            // Cursor 26 is column 6 plus 20 for row 0 and its newline. The rectangle is 19 cells
            // wide (152) and two rows high (32).
            Assert.Equal(new[] { 26, 0, 0, 152, 32 }, new[] { cursor, left, top, right, bottom });
            // x 200 is column 25, past the 19 characters of row 1.
            Assert.False(getWord.GetParagraph(200, 20, ref text, ref cursor, ref left, ref top, ref right, ref bottom));
        }
        
        [Fact]
        public void AboutBoxWritesOneLine() {
            // No licence ID was set, so nothing is printed between "ID" and the note.
            Assert.StartsWith("GetWord stand-in: licence ID  (not verified)", About());
        }
    }
}
