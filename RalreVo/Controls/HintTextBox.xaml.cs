/*
 * Extends TextBox with Hint and HintForeground dependency properties and an optional input filter.
 * After every text change, when LimitNumber or LimitLetter is set, the text is rebuilt to keep
 * only ASCII digits and/or ASCII letters, and the caret moves back by the number of characters
 * removed.
 */
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;
using System.Text;

namespace RalreVo.Controls
{
    /// <summary>
    /// HintTextBox.xaml 的交互逻辑
    /// </summary>
    public partial class HintTextBox : TextBox
    {
        public HintTextBox()
        {
            InitializeComponent();
            // Setting this in the constructor instead of the metadata default gives each instance
            // a gray hint brush unless a value is assigned later.
            HintForeground = Brushes.Gray;
        }
        public string Hint
        {
            get { return (string)GetValue(HintProperty); }
            set { SetValue(HintProperty, value); }
        }
        public Brush HintForeground
        {
            get { return (Brush)GetValue(HintForegroundProperty); }
            set { SetValue(HintForegroundProperty, value); }
        }

        public static readonly DependencyProperty HintProperty = DependencyProperty.Register("Hint", typeof(string), typeof(HintTextBox), new PropertyMetadata(null));
        public static readonly DependencyProperty HintForegroundProperty = DependencyProperty.Register("HintForeground", typeof(Brush), typeof(HintTextBox), new PropertyMetadata(null));

        /// <summary>
        /// These are plain CLR properties, so they can't be bound or styled. When both are true, a
        /// character is kept if it is either a digit or a letter; when both are false, no filtering
        /// happens.
        /// </summary>
        public bool LimitNumber { get; set; }
        public bool LimitLetter { get; set; }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            // Empty text needs no filtering, which includes the box being cleared.
            if (string.IsNullOrEmpty(this.Text))
                return;
            if (LimitNumber || LimitLetter)
            {
                var c = Text.ToCharArray();
                var sb = new StringBuilder();
                for (int i = 0; i < c.Length; i++)
                {
                    var item = c[i];
                    if (LimitNumber)
                    {
                        if (item >= '0' && item <= '9')
                            sb.Append(item);
                    }
                    if (LimitLetter)
                    {
                        // Only ASCII letters pass, so accented letters and letters from other
                        // scripts are dropped.
                        if ((item >= 'A' && item <= 'Z') || (item >= 'a' && item <= 'z'))
                            sb.Append(item);
                    }
                }
                // The caret keeps its place after the kept text instead of going back to the start.
                var caret = CaretIndex - (c.Length - sb.Length);
                // Assigning Text raises OnTextChanged again, but that pass removes nothing, so the
                // recursion stops after one extra call.
                Text = sb.ToString();
                // With only LimitNumber set, text "ab1c" with the caret at 4 keeps "1" and drops 3
                // characters, so caret = 4 - 3 = 1; a negative result is clamped to 0.
                CaretIndex = caret > 0 ? caret : 0;
            }
        }
    }
}
