/*
 * Drives the main window and the client dialog through their controls, and also calls
 * GestionClientes directly. Each xUnit fact hands a static body to Ejecutar. The bodies reach the
 * forms' private controls by name through Campo. A dialog's reply is arranged with Responder
 * before the click that opens the dialog, and the function it returns gives the text seen so the
 * test can check it afterwards. Client changes are saved, so the delete test confirms them by
 * building a fresh GestionClientes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FarmaNecesidades.Clases;
using Xunit;
using static FarmaNecesidades.Tests.Proceso;

namespace FarmaNecesidades.Tests
{
    public class PruebasClientes
    {
        [Fact]
        public void InicioAbreLaVentanaPrincipal() => Ejecutar(InicioAbreLaVentanaPrincipal_);

        static void InicioAbreLaVentanaPrincipal_()
        {
            frmPrincipal frm = new frmPrincipal();
            frm.Show();
            // DoEvents lets queued window messages run before the title, tabs and combo are read.
            Application.DoEvents();
            Assert.Equal("Farma Necesidades", frm.Text);
            TabControl tc = Campo<TabControl>(frm, "tcPrincipal");
            Assert.Equal(new[] { "Necesidades" }, tc.TabPages.Cast<TabPage>().Select(t => t.Text));
            // The test expects no saved clients at this point, so the combo starts empty.
            Assert.Empty(Campo<ToolStripComboBox>(frm, "cmbCliente").Items);
        }

        [Fact]
        public void SoporteTecnicoMuestraElContacto() => Ejecutar(SoporteTecnico_);

        static void SoporteTecnico_()
        {
            frmPrincipal frm = new frmPrincipal();
            frm.Show();
            // The OK reply is arranged before the click, and visto reports what the dialog showed
            // once it has been answered.
            Func<string> visto = Responder(Con(DialogResult.OK));
            Campo<Button>(frm, "btnContact").PerformClick();
            // Only the start of the text is checked.
            Assert.StartsWith("Información de Contacto|Teléfono: 900 00 00 00", visto());
        }

        /// <summary>
        /// The dialog adds two clients, checks one against the service, and on Aceptar they show in
        /// the main window's combo in that order; one deleted later is gone after a restart.
        /// </summary>
        [Fact]
        public void ClientesSeAnadenCompruebanYBorran() => Ejecutar(ClientesSeAnadenCompruebanYBorran_);

        static void ClientesSeAnadenCompruebanYBorran_()
        {
            // Servidor gives the address that both clients are checked against and saved with.
            string url = Servidor();
            frmPrincipal principal = new frmPrincipal();
            principal.Show();
            Responder(frm =>
            {
                // Zeta is added before Alfa so that the combo check below proves insertion order
                // is kept rather than alphabetical order.
                foreach (string[] c in new[] { new[] { "Zeta", "farmacia1", "clave1" }, new[] { "Alfa", "farmacia2", "mala" } })
                {
                    Campo<TextBox>(frm, "txtNombre").Text = c[0];
                    Campo<TextBox>(frm, "txtUrl").Text = url;
                    Campo<TextBox>(frm, "txtUsuario").Text = c[1];
                    Campo<TextBox>(frm, "txtPass").Text = c[2];
                    // Each client is added and then checked; the password "mala" must get the
                    // rejection text and the right one the acceptance text.
                    Campo<Button>(frm, "btnAdd").PerformClick();
                    Func<string> visto = Responder(Con(DialogResult.OK));
                    Campo<Button>(frm, "btnComprobar").PerformClick();
                    Assert.Contains(c[2] == "mala" ? "incorrectos" : "aceptados", visto());
                }
                // Aceptar ends the dialog, after which the main window's combo must hold the new
                // clients.
                Campo<Button>(frm, "btnAceptar").PerformClick();
            });
            // tsClientes opens the dialog whose answers were arranged above.
            Campo<ToolStripButton>(principal, "tsClientes").PerformClick();
            Assert.Equal(new object[] { "Zeta", "Alfa" }, Campo<ToolStripComboBox>(principal, "cmbCliente").Items.Cast<object>());

            GestionClientes gest = new GestionClientes();
            // Index 1 is Alfa, so its Url and rejected password were stored as typed, and a failed
            // check does not stop the save.
            Assert.Equal(url, gest.Clientes[1].Url);
            Assert.Equal("mala", gest.Clientes[1].Pass);
            Assert.True(gest.DelCliente("Zeta"));
            // DelCliente changes only this instance; GuardarClientes writes the list so the fresh
            // instance below sees Zeta gone.
            GestionClientes.GuardarClientes(gest.Clientes);
            Assert.Equal(new[] { "Alfa" }, new GestionClientes().Clientes.Select(c => c.Nombre));
        }

        [Fact]
        public void GestionClientesRechazaNombresRepetidosYDesconocidos() => Ejecutar(GestionClientesRechaza_);

        static void GestionClientesRechaza_()
        {
            GestionClientes gest = new GestionClientes();
            // Names act as the key: adding A again fails even with another Url, renaming B to A
            // fails, and the unknown X can be neither changed nor deleted.
            Assert.True(gest.AddCliente(new Cliente { Nombre = "A" }));
            Assert.True(gest.AddCliente(new Cliente { Nombre = "B" }));
            Assert.False(gest.AddCliente(new Cliente { Nombre = "A", Url = "otra" }));
            Assert.False(gest.ModCliente("B", new Cliente { Nombre = "A" }));
            Assert.False(gest.ModCliente("X", new Cliente { Nombre = "X" }));
            // A change that keeps the same name succeeds and replaces the stored fields, as
            // Usuario at index 1 shows.
            Assert.True(gest.ModCliente("B", new Cliente { Nombre = "B", Usuario = "u" }));
            Assert.False(gest.DelCliente("X"));
            // The failed calls leave the order and the count as they were.
            Assert.Equal(new[] { "A", "B" }, gest.Clientes.Select(c => c.Nombre));
            Assert.Equal("u", gest.Clientes[1].Usuario);
        }
    }
}
