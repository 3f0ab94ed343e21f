using System;
using System.Windows.Forms;
using FarmaNecesidades.Clases;

namespace FarmaNecesidades
{
    public partial class frmConfig : Form
    {
        private GestionResaltos rest = new GestionResaltos();

        public frmConfig()
        {
            InitializeComponent();
            CargarLista();
        }

        private void CargarLista()
        {
            lvResaltos.Items.Clear();
            foreach (Resalto Resalto in rest.Resaltos)
                lvResaltos.Items.Add(new ListViewItem(Resalto.Codigo) { BackColor = Resalto.Color });
        }

        private Resalto LeerCampos()
        {
            Resalto r = new Resalto();
            r.Codigo = txtCodigo.Text.Trim();
            r.Color = pnlColor.BackColor;
            return r;
        }

        private string Seleccionado()
        {
            return lvResaltos.SelectedItems.Count > 0 ? lvResaltos.SelectedItems[0].Text : null;
        }

        private void lvResaltos_SelectedIndexChanged(object sender, EventArgs e)
        {
            int pos = rest.PosicionResalto(Seleccionado());
            if (pos > -1)
            {
                txtCodigo.Text = rest.Resaltos[pos].Codigo;
                pnlColor.BackColor = rest.Resaltos[pos].Color;
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            cdColor.Color = pnlColor.BackColor;
            if (cdColor.ShowDialog(this) == DialogResult.OK) pnlColor.BackColor = cdColor.Color;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Resalto r = LeerCampos();
            if (r.Codigo == "")
                MessageBox.Show("Indique el código del artículo");
            else if (!rest.AddResalto(r))
                MessageBox.Show("El código ya existe");
            else
                CargarLista();
        }

        private void btnMod_Click(object sender, EventArgs e)
        {
            Resalto r = LeerCampos();
            if (r.Codigo == "")
                MessageBox.Show("Indique el código del artículo");
            else if (!rest.ModResalto(Seleccionado(), r))
                MessageBox.Show(rest.PosicionResalto(Seleccionado()) == -1 ? "Código no encontrado" : "El código ya existe");
            else
                CargarLista();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (!rest.DelResalto(Seleccionado()))
                MessageBox.Show("Código no encontrado");
            else
                CargarLista();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            GestionResaltos.GuardarResaltos(rest.Resaltos);
        }
    }
}
