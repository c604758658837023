using System;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Wybór okresu: wywołujący ustawia dataOd/dataDo przed ShowDialog, po zamknięciu
	/// ok=true oznacza, że użytkownik zatwierdził okres (zapisany z powrotem w dataOd/dataDo).
	/// </summary>
	public partial class OdDoFrm : Form
	{
		public DateTime dataOd = DateTime.Today;
		public DateTime dataDo = DateTime.Today;
		public bool ok = false;

		public OdDoFrm()
		{
			InitializeComponent();
		}

		private void OdDoFrm_Load(object sender, EventArgs e)
		{
			datOd.Value = dataOd;
			datDo.Value = dataDo;
		}

		private void OkBtn_Click(object sender, EventArgs e)
		{
			if (datOd.Value.Date > datDo.Value.Date)
			{
				MessageBox.Show("Data początkowa jest późniejsza niż data końcowa", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			dataOd = datOd.Value.Date;
			dataDo = datDo.Value.Date;
			ok = true;
			Close();
		}

		private void AnulujBtn_Click(object sender, EventArgs e)
		{
			ok = false;
			Close();
		}
	}
}
