using System;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Pobiera nową wersję programu (GlownaCntrl.DownLoadWersja), pokazując postęp na pasku.
	/// </summary>
	public partial class DownLoadWersjaFrm : Form
	{
		public DownLoadWersjaFrm()
		{
			InitializeComponent();
		}

		private void DownLoadWersjaFrm_Shown(object sender, EventArgs e)
		{
			Refresh();
			Cursor = Cursors.WaitCursor;
			Klasy.GlownaCntrl.DownLoadWersja(progressBar);
			Cursor = Cursors.Default;

			// DownLoadWersja sets Maximum to the file length and advances Value by every
			// portion read, so only a complete download leaves them equal.
			if (progressBar.Value > 0 && progressBar.Value == progressBar.Maximum)
				MessageBox.Show("Pobrano nową wersję programu.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
				MessageBox.Show("Nie udało się pobrać nowej wersji programu.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			Close();
		}
	}
}
