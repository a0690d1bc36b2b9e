// Stand-in for Small Basic's library, which no registry serves: the members buttonclicked.cs calls, on Windows Forms.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library {
    public delegate void SmallBasicCallback();

    public struct Primitive {
        private string text;
        public static implicit operator Primitive(string text) => new Primitive { text = text };
        public static implicit operator Primitive(double number) => number.ToString(CultureInfo.InvariantCulture);
        internal bool IsNumber(out double number) => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        internal double Number => IsNumber(out double number) ? number : 0;
        public static Primitive operator +(Primitive left, Primitive right) {
            if (left.IsNumber(out double leftNumber) && right.IsNumber(out double rightNumber)) {
                return leftNumber + rightNumber;
            }
            return left.ToString() + right.ToString();
        }
        private static Primitive Truth(bool condition) => condition ? "True" : "False";
        public static Primitive operator >(Primitive left, Primitive right) => Truth(left.Number > right.Number);
        public static Primitive operator <(Primitive left, Primitive right) => right > left;
        public static Primitive operator <=(Primitive left, Primitive right) => Truth(left.Number <= right.Number);
        public static Primitive operator >=(Primitive left, Primitive right) => right <= left;
        public static Primitive operator ==(Primitive left, Primitive right) => Truth(left.ToString() == right.ToString());
        public static Primitive operator !=(Primitive left, Primitive right) => Truth(left.ToString() != right.ToString());
        public static bool ConvertToBoolean(Primitive primitive) => primitive.ToString() == "True";
        public override string ToString() => text ?? "";
    }

    public static class Clock {
        public static Primitive Hour => DateTime.Now.Hour;
        public static Primitive Minute => DateTime.Now.Minute;
        public static Primitive Second => DateTime.Now.Second;
    }

    public static class Math {
        public static Primitive Remainder(Primitive dividend, Primitive divisor) => dividend.Number % divisor.Number;
    }

    public static class GraphicsWindow {
        internal static readonly Form window = new Form();
        internal static Color brushColor;
        private static float fontSize;
        /// <summary>
        /// Only colour names are read here, through Color.FromName, which gives a colour with zero
        /// alpha for any other string; the same holds for BrushColor below, whereas Small Basic
        /// also accepts hex strings such as #FF0000.
        /// </summary>
        public static Primitive BackgroundColor { set => window.BackColor = Color.FromName(value.ToString()); }
        public static Primitive BrushColor { set => brushColor = Color.FromName(value.ToString()); }
        public static Primitive FontSize { set => fontSize = (float)value.Number; }
        public static Primitive Width { set => window.ClientSize = new Size((int)value.Number, window.ClientSize.Height); }
        public static Primitive Height { set => window.ClientSize = new Size(window.ClientSize.Width, (int)value.Number); }
        internal static Font Font => new Font(FontFamily.GenericSansSerif, fontSize, GraphicsUnit.Pixel);
        public static void Show() => window.Show();
        public static void DrawBoundText(Primitive x, Primitive y, Primitive width, Primitive text) {
            Font font = Font;
            Brush brush = new SolidBrush(brushColor);
            RectangleF bounds = new RectangleF((float)x.Number, (float)y.Number, (float)width.Number, window.Height);
            window.Paint += (sender, arguments) => arguments.Graphics.DrawString(text.ToString(), font, brush, bounds);
        }
    }

    public static class Controls {
        private static int buttonCount;
        public static event SmallBasicCallback ButtonClicked;
        public static Primitive LastClickedButton { get; private set; }
        public static Primitive AddButton(Primitive caption, Primitive left, Primitive top) {
            Primitive name = "Button" + ++buttonCount;
            Button button = new Button {
                Text = caption.ToString(),
                Location = new Point((int)left.Number, (int)top.Number),
                AutoSize = true,
                Font = GraphicsWindow.Font,
                ForeColor = GraphicsWindow.brushColor
            };
            button.Click += (sender, arguments) => {
                LastClickedButton = name;
                ButtonClicked?.Invoke();
            };
            GraphicsWindow.window.Controls.Add(button);
            return name;
        }
    }

    public static class File {
        public static Primitive CopyFile(Primitive sourceFilePath, Primitive destinationFilePath) {
            string source = LocalPath(sourceFilePath);
            string destination = LocalPath(destinationFilePath);
            if (Directory.Exists(destination)) {
                destination = Path.Combine(destination, Path.GetFileName(source));
            }
            try {
                System.IO.File.Copy(source, destination, true);
                return "SUCCESS";
            } catch {
                return "FAILED";
            }
        }
        private static string LocalPath(Primitive path) => path.ToString().Replace('\\', Path.DirectorySeparatorChar);
    }

    public static class TextWindow {
        /// <summary>
        /// Does nothing in this stub, whereas Small Basic waits for a key press while its text
        /// window is visible.
        /// </summary>
        public static void PauseIfVisible() {
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal {
    public static class SmallBasicApplication {
        public static void BeginProgram() {
        }
        public static void EndProgram() {
            Application.Run(GraphicsWindow.window);
        }
    }
}
