using System;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Pytanie, czy pobrać teraz nową wersję programu; pobrac=true po wyborze "Tak".
	/// </summary>
	public partial class PytanieONowaWersjeFrm : Form
	{
		public bool pobrac = false;

		public PytanieONowaWersjeFrm(string komunikat)
		{
			InitializeComponent();
			lblKomunikat.Text = komunikat;
		}

		private void TakBtn_Click(object sender, EventArgs e)
		{
			pobrac = true;
			Close();
		}

		private void NieBtn_Click(object sender, EventArgs e)
		{
			pobrac = false;
			Close();
		}
	}
}
