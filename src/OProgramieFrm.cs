using System;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Okno "O programie": nazwa i wersja programu oraz nazwa bieżącej bazy danych.
	/// </summary>
	public partial class OProgramieFrm : Form
	{
		public OProgramieFrm()
		{
			InitializeComponent();
			lblWersja.Text = "Wersja " + Module1.WERSJA_PROGRAMU;
			lblBaza.Text = Module1.db != null ? "Baza danych: " + Module1.db.DajNazweBazy() : "";
		}

		private void OkBtn_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
