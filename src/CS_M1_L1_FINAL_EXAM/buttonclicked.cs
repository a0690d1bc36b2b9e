/*
 * Draws a fixed-size window that shows a London time built from the local clock and an OPEN or
 * CLOSED status for that hour. When the status is CLOSED, it also adds a button whose click
 * handler copies one file to a second path. _Main assigns the shared static fields (both paths and
 * the button name) before the handler can run, so buttonclicked only reads state that setup has
 * already filled in.
 */
using Microsoft.SmallBasic;
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

internal sealed class _SmallBasicProgram {
    private static Microsoft.SmallBasic.Library.Primitive londonhour;
    private static Microsoft.SmallBasic.Library.Primitive currenttime;
    private static Microsoft.SmallBasic.Library.Primitive srcpath;
    private static Microsoft.SmallBasic.Library.Primitive dstpath;
    private static Microsoft.SmallBasic.Library.Primitive lastbutton;
    private static Microsoft.SmallBasic.Library.Primitive copybutton;
    internal static void _Main() {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        Microsoft.SmallBasic.Library.GraphicsWindow.Show();
        Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = (Microsoft.SmallBasic.Library.Primitive)"cadetblue";
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"lightcyan";
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)24d;
        Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Microsoft.SmallBasic.Library.Primitive)600d;
        Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Microsoft.SmallBasic.Library.Primitive)400d;
        // Adds 8 to the local hour and wraps it past midnight with the remainder. For example,
        // local hour 20 gives 28, and Remainder(28, 24) = 4.
        londonhour = Microsoft.SmallBasic.Library.Math.Remainder(Microsoft.SmallBasic.Library.Clock.Hour + (Microsoft.SmallBasic.Library.Primitive)8d, (Microsoft.SmallBasic.Library.Primitive)24d);
        // Minute and second are joined as plain numbers without padding, so 4 hours, 5 minutes and
        // 9 seconds displays as "4:5:9".
        currenttime = londonhour + (Microsoft.SmallBasic.Library.Primitive)":" + Microsoft.SmallBasic.Library.Clock.Minute + (Microsoft.SmallBasic.Library.Primitive)":" + Microsoft.SmallBasic.Library.Clock.Second;
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)100d, (Microsoft.SmallBasic.Library.Primitive)100d, (Microsoft.SmallBasic.Library.Primitive)600d, (Microsoft.SmallBasic.Library.Primitive)"Current time in London: " + currenttime);
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)100d, (Microsoft.SmallBasic.Library.Primitive)150d, (Microsoft.SmallBasic.Library.Primitive)600d, (Microsoft.SmallBasic.Library.Primitive)"Our London branch is:");
        // The gold brush applies to the status word drawn by whichever branch below runs.
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"gold";
        srcpath = (Microsoft.SmallBasic.Library.Primitive)"C:\\Users\\Student\\Desktop\\smallbasic_ex3\\file1\\pertinent.txt";
        dstpath = (Microsoft.SmallBasic.Library.Primitive)"C:\\Users\\Student\\Desktop\\smallbasic_ex3\\file2";
        // Open only when the hour is strictly between 7 and 17, that is from 8 through 16.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive)17d > londonhour) && Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(londonhour > (Microsoft.SmallBasic.Library.Primitive)7d)) {
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)400d, (Microsoft.SmallBasic.Library.Primitive)150d, (Microsoft.SmallBasic.Library.Primitive)600d, (Microsoft.SmallBasic.Library.Primitive)"OPEN ");
        }
        // This test is the exact complement of the one above, so exactly one status word is drawn
        // at the same spot. Hour 4 from the example lands here.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive)17d <= londonhour) || Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(londonhour <= (Microsoft.SmallBasic.Library.Primitive)7d)) {
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)400d, (Microsoft.SmallBasic.Library.Primitive)150d, (Microsoft.SmallBasic.Library.Primitive)600d, (Microsoft.SmallBasic.Library.Primitive)"CLOSED ");
            // The handler is attached only in this branch, and the button is created only here, so
            // copying is possible only while CLOSED is shown.
            Microsoft.SmallBasic.Library.Controls.ButtonClicked += new Microsoft.SmallBasic.Library.SmallBasicCallback(buttonclicked);
            // Font size and brush are changed before AddButton so the new button is drawn with
            // these settings.
            Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)16d;
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"steelblue";
            copybutton = Microsoft.SmallBasic.Library.Controls.AddButton((Microsoft.SmallBasic.Library.Primitive)"CLICK TO COPY", (Microsoft.SmallBasic.Library.Primitive)230d, (Microsoft.SmallBasic.Library.Primitive)190d);
        }
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
    internal static void buttonclicked() {
        lastbutton = Microsoft.SmallBasic.Library.Controls.LastClickedButton;
        // Compares the clicked control's name with the name AddButton returned, so clicks on any
        // other button are ignored.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(lastbutton == copybutton)) {
            Microsoft.SmallBasic.Library.File.CopyFile(srcpath, dstpath);
        }
    }
    public _SmallBasicProgram() {
    }
}
