// A plain stand-in for the GetWord ActiveX control, a native Windows COM server that can't be had here.
// Its one window shows the lines given to it, a character a cell 8 x 16 px from 0,0. It verifies no licence.
namespace GetWordStandIn {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using GETWORDLib;
    
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class GetWordControl : GetWord {
        
        private const int CellWidth = 8;
        private const int CellHeight = 16;
        
        private readonly string[] lines;
        private readonly List<int> notifyWindows = new List<int>();
        private string licenseID;
        private string highlight;
        private int delay;
        private bool cursorCapture;
        private bool hotkeyCapture;
        private bool highlightCapture;
        
        public GetWordControl(params string[] lines) {
            this.lines = lines;
        }
        
        // Gives the control to the interop through Mono's COM interop, as the COM runtime would.
        public GetWordClass HandOver() {
            IntPtr unknown = Marshal.GetComInterfaceForObject(this, typeof(GetWord));
            return (GetWordClass)Marshal.GetTypedObjectForIUnknown(unknown, typeof(GetWordClass));
        }
        
        // A user selecting text: what GetHighlightText reads.
        public void Select(int line, int start, int length) {
            highlight = lines[line].Substring(start, length);
        }
        
        public void SetLicenseID(string szLicenseID) {
            licenseID = szLicenseID;
        }
        
        public void SetNofityWnd(int hWndNotify) {
            notifyWindows.Add(hWndNotify);
        }
        
        public void UnSetNofityWnd(int hWndNotify) {
            notifyWindows.Remove(hWndNotify);
        }
        
        public void SetDelay(int uMilliSec) {
            delay = uMilliSec;
        }
        
        public bool EnableCursorCapture(bool bEnable) {
            cursorCapture = bEnable;
            return true;
        }
        
        public bool EnableHotkeyCapture(bool bEnable, int fsModifiers, int vKey) {
            hotkeyCapture = bEnable;
            return true;
        }
        
        public bool EnableHighlightCapture(bool bEnable) {
            highlightCapture = bEnable;
            return true;
        }
        
        public bool GetString(int x, int y, ref string pstrOut, ref int pCursorPos) {
            int row, column;
            if (!At(x, y, out row, out column)) {
                return false;
            }
            pstrOut = lines[row];
            pCursorPos = column;
            return true;
        }
        
        public bool FreeString(ref string pstr) {
            pstr = null;
            return true;
        }
        
        public bool GetRectString(int hWnd, int left, int top, int right, int bottom, ref string pstrOut) {
            string rectList = null;
            return GetRectStringPairs(hWnd, left, top, right, bottom, ref pstrOut, ref rectList) > 0;
        }
        
        public int GetRectStringPairs(int hWnd, int left, int top, int right, int bottom, ref string pstrOut, ref string uRectList) {
            List<string> texts = new List<string>();
            List<string> rects = new List<string>();
            int first = Math.Max(0, (left + CellWidth - 1) / CellWidth);
            for (int row = 0; row < lines.Length; row++) {
                int end = Math.Min(lines[row].Length, (right + CellWidth - 1) / CellWidth);
                if (row * CellHeight >= top && row * CellHeight < bottom && first < end) {
                    texts.Add(lines[row].Substring(first, end - first));
                    rects.Add(string.Join(",", first * CellWidth, row * CellHeight, end * CellWidth, (row + 1) * CellHeight));
                }
            }
            pstrOut = string.Join("\n", texts);
            uRectList = string.Join(";", rects);
            return texts.Count;
        }
        
        public bool FreePairs(ref string pstr, ref string pRectList) {
            pstr = null;
            pRectList = null;
            return true;
        }
        
        public bool GetPairItem(int totalCount, ref string pstrOut, ref string uRectList, int index, ref string substr, ref int substrLen, ref int substrLeft, ref int substrTop, ref int substrRight, ref int substrBottom) {
            if (index < 0 || index >= totalCount) {
                return false;
            }
            substr = pstrOut.Split('\n')[index];
            substrLen = substr.Length;
            int[] rect = Array.ConvertAll(uRectList.Split(';')[index].Split(','), int.Parse);
            substrLeft = rect[0];
            substrTop = rect[1];
            substrRight = rect[2];
            substrBottom = rect[3];
            return true;
        }
        
        public bool GetHighlightText(int hWnd, ref string text) {
            if (highlight == null) {
                return false;
            }
            text = highlight;
            return true;
        }
        
        public bool GetParagraph(int x, int y, ref string pstrOut, ref int pCursorPos, ref int pRectLeft, ref int pRectTop, ref int pRectRight, ref int pRectBottom) {
            int row, column;
            if (!At(x, y, out row, out column)) {
                return false;
            }
            int first = row;
            while (first > 0 && lines[first - 1].Length > 0) {
                first--;
            }
            int end = row + 1;
            while (end < lines.Length && lines[end].Length > 0) {
                end++;
            }
            pstrOut = string.Join("\n", lines, first, end - first);
            pCursorPos = column;
            int width = 0;
            for (int i = first; i < end; i++) {
                width = Math.Max(width, lines[i].Length);
                if (i < row) {
                    pCursorPos += lines[i].Length + 1;
                }
            }
            pRectLeft = 0;
            pRectTop = first * CellHeight;
            pRectRight = width * CellWidth;
            pRectBottom = end * CellHeight;
            return true;
        }
        
        public void AboutBox() {
            Console.WriteLine($"GetWord stand-in: licence ID {licenseID} (not verified), delay {delay} ms, " +
                $"cursor capture {cursorCapture}, hotkey capture {hotkeyCapture}, " +
                $"highlight capture {highlightCapture}, notify windows [{string.Join(",", notifyWindows)}]");
        }
        
        // The cell under a screen point, if a character stands in it.
        private bool At(int x, int y, out int row, out int column) {
            row = y / CellHeight;
            column = x / CellWidth;
            return x >= 0 && y >= 0 && row < lines.Length && column < lines[row].Length;
        }
    }
}
