namespace Example {
    using System;
    using GETWORDLib;
    using GetWordStandIn;
    
    public static class Program {
        
        public static void Main() {
            GetWordControl control = new GetWordControl("The quick brown fox", "jumps over the dog.", "", "A new paragraph.");
            // Selects "quick" (row 0, from column 4, five characters) for GetHighlightText below.
            control.Select(0, 4, 5);
            GetWord getWord = control.HandOver();
            getWord.SetLicenseID("DEMO-ID");
            getWord.SetNofityWnd(100);
            // Adding and then removing window 100 leaves AboutBox an empty notify list.
            getWord.UnSetNofityWnd(100);
            getWord.SetDelay(300);
            Console.WriteLine($"Enable: {getWord.EnableCursorCapture(true)} {getWord.EnableHotkeyCapture(true, 2, 71)} {getWord.EnableHighlightCapture(false)}");
            string text = null, rects = null, piece = null;
            int cursor = 0, length = 0, left = 0, top = 0, right = 0, bottom = 0;
            // Point 90,20 is row 20/16 = 1 and column 90/8 = 11, so this prints the second line
            // and 11.
            Console.WriteLine($"GetString: {getWord.GetString(90, 20, ref text, ref cursor)} {text} {cursor}");
            Console.WriteLine($"FreeString: {getWord.FreeString(ref text)} {text == null}");
            // The rectangle covers columns 4 to 9 of rows 0 and 1, which are "quick " and "s
            // over".
            Console.WriteLine($"GetRectString: {getWord.GetRectString(0, 32, 0, 80, 32, ref text)} {text.Replace("\n", "|")}");
            int count = getWord.GetRectStringPairs(0, 32, 0, 80, 32, ref text, ref rects);
            for (int index = 0; index < count; index++) {
                getWord.GetPairItem(count, ref text, ref rects, index, ref piece, ref length, ref left, ref top, ref right, ref bottom);
                Console.WriteLine($"GetPairItem {index} of {count}: {piece} {length} {left},{top},{right},{bottom}");
            }
            Console.WriteLine($"FreePairs: {getWord.FreePairs(ref text, ref rects)}");
            Console.WriteLine($"GetHighlightText: {getWord.GetHighlightText(0, ref text)} {text}");
            // Rows 0 and 1 form the paragraph, which ends at the empty row 2. The cursor is column
            // 6 plus 20 for row 0 and its newline.
            getWord.GetParagraph(50, 20, ref text, ref cursor, ref left, ref top, ref right, ref bottom);
            Console.WriteLine($"GetParagraph: {text.Replace("\n", "|")} {cursor} {left},{top},{right},{bottom}");
            getWord.AboutBox();
        }
    }
}
