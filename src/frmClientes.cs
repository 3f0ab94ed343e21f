using System;
using System.Windows.Forms;
using FarmaNecesidades.Clases;

namespace FarmaNecesidades
{
    public partial class frmClientes : Form
    {
        private GestionClientes gest = new GestionClientes();

        public frmClientes()
        {
            InitializeComponent();
            CargarLista();
        }

        private void CargarLista()
        {
            lstClientes.Items.Clear();
            foreach (Cliente Cliente in gest.Clientes) lstClientes.Items.Add(Cliente.Nombre);
        }

        private Cliente LeerCampos()
        {
            Cliente c = new Cliente();
            c.Nombre = txtNombre.Text.Trim();
            c.Url = txtUrl.Text.Trim();
            c.Usuario = txtUsuario.Text;
            c.Pass = txtPass.Text;
            return c;
        }

        private void lstClientes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstClientes.SelectedIndex > -1)
            {
                Cliente c = gest.Clientes[lstClientes.SelectedIndex];
                txtNombre.Text = c.Nombre;
                txtUrl.Text = c.Url;
                txtUsuario.Text = c.Usuario;
                txtPass.Text = c.Pass;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Cliente c = LeerCampos();
            if (c.Nombre == "")
                MessageBox.Show("Indique el nombre del cliente");
            else if (!gest.AddCliente(c))
                MessageBox.Show("Ya existe un cliente con ese nombre");
            else
                CargarLista();
        }

        private void btnMod_Click(object sender, EventArgs e)
        {
            Cliente c = LeerCampos();
            if (lstClientes.SelectedIndex == -1)
                MessageBox.Show("Seleccione un cliente");
            else if (c.Nombre == "")
                MessageBox.Show("Indique el nombre del cliente");
            else if (!gest.ModCliente(lstClientes.SelectedItem.ToString(), c))
                MessageBox.Show("Ya existe un cliente con ese nombre");
            else
                CargarLista();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lstClientes.SelectedIndex == -1)
                MessageBox.Show("Seleccione un cliente");
            else if (gest.DelCliente(lstClientes.SelectedItem.ToString()))
                CargarLista();
        }

        private void btnComprobar_Click(object sender, EventArgs e)
        {
            try
            {
                GestionNecesidades nest = new GestionNecesidades();
                nest.Cliente = LeerCampos();
                if (nest.Ping())
                    MessageBox.Show("Usuario y contraseña aceptados");
                else
                    MessageBox.Show("Usuario o contraseña incorrectos");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error comprobando el cliente: " + ex.Message);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            GestionClientes.GuardarClientes(gest.Clientes);
        }
    }
}
