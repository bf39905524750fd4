using System.Windows.Forms;

namespace grapher
{
    public partial class LoadingForm : Form
    {
        public LoadingForm() =>
            InitializeComponent();

        /// <summary>
        /// Loading runs on the caller's thread, so the label is repainted at once.
        /// </summary>
        public void Update(string text)
        {
            loadingLabel.Text = text;
            Refresh();
        }
    }
}
