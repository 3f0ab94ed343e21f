/*
 * Exercises the main window's needs grid against the service's data for two users, and provides
 * helpers that the other test classes share. Principal saves clients, opens the window and picks
 * one. Rejilla, Fila, Editar and Pintado then reach the grid, read the dtNece table, type into a
 * cell, and capture a cell's paint colour and text. The tests cover what each client's rights show
 * and allow, the editing rules, filtering, confirming an offer, and refreshing, including a
 * refresh overtaken by a change of client. Refrescar_ rewrites datos.xml, whose quantities the
 * refresh then picks up.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FarmaNecesidades.Clases;
using Xunit;
using static FarmaNecesidades.Tests.Proceso;

namespace FarmaNecesidades.Tests
{
    public class PruebasNecesidades
    {
        /// <summary>
        /// Saves a client for each user:password of the service stand-in, opens the main window and
        /// chooses the client at the given position in its combo.
        /// </summary>
        internal static frmPrincipal Principal(int elegido, params string[] usuarios)
        {
            // Each entry is split on ':' into user and password, and the name becomes "Cliente/"
            // plus the user; the saved list is exactly these clients in the order given.
            string url = Servidor();
            GestionClientes.GuardarClientes(usuarios.Select(u => new Cliente
                { Nombre = "Cliente/" + u.Split(':')[0], Url = url, Usuario = u.Split(':')[0], Pass = u.Split(':')[1] }).ToArray());
            frmPrincipal frm = new frmPrincipal();
            frm.Show();
            Application.DoEvents();
            // Selecting the combo index is what loads the chosen client into the window.
            Campo<ToolStripComboBox>(frm, "cmbCliente").SelectedIndex = elegido;
            return frm;
        }

        internal static DataGridView Rejilla(frmPrincipal frm, string nombre = "dgNece")
        {
            // The named field holds the DataGridView as its first child control.
            return (DataGridView) Campo<Control>(frm, nombre).Controls[0];
        }

        internal static DataRow Fila(frmPrincipal frm, string codigo)
        {
            // The code is matched with a DataTable.Select filter, and Single fails the test if the
            // code is missing or repeated.
            return Campo<DataTable>(frm, "dtNece").Select("clmCodigo='" + codigo + "'").Single();
        }

        /// <summary>
        /// Types a value into a cell as a user would; false when the grid does not open its editor.
        /// </summary>
        internal static bool Editar(DataGridView g, string codigo, string columna, string texto)
        {
            // CurrentCell moves the grid to the cell; BeginEdit returns false for a read-only
            // cell, which is how rights are tested, and EndEdit commits the typed text.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => (string) r.Cells["clmCodigo"].Value == codigo).Cells[columna];
            if (!g.BeginEdit(true)) return false;
            g.EditingControl.Text = texto;
            return g.EndEdit();
        }

        /// <summary>
        /// The colour and text the grid paints a cell with.
        /// </summary>
        internal static Tuple<Color, string> Pintado(DataGridView g, string codigo, string columna)
        {
            DataGridViewCell c = g.Rows.Cast<DataGridViewRow>().Single(r => (string) r.Cells["clmCodigo"].Value == codigo).Cells[columna];
            Color color = Color.Empty;
            // A temporary CellFormatting handler records the back colour while FormattedValue is
            // read, then is removed so that it does not run on later paints.
            DataGridViewCellFormattingEventHandler h = (s, e) => color = e.CellStyle.BackColor;
            g.CellFormatting += h;
            string texto = Convert.ToString(c.FormattedValue);
            g.CellFormatting -= h;
            return Tuple.Create(color, texto);
        }

        [Fact]
        public void CargarClienteMuestraNecesidadesSegunSusPermisos() => Ejecutar(CargarCliente_);

        static void CargarCliente_()
        {
            // Index 1 picks farmacia2, which has two rows and shows the grid's nine columns.
            frmPrincipal frm = Principal(1, "farmacia1:clave1", "farmacia2:clave2");
            DataGridView g = Rejilla(frm);
            Assert.Equal(2, g.Rows.Count);
            Assert.Equal(new[] { "Código", "Nombre", "Laboratorio", "Pvl", "PorMax", "Precio", "Cant.", "Ofertar", "Fecha" },
                g.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // farmacia2 sees Pvl only, and may not change prices.
            DataRow r = Fila(frm, "777001");
            Assert.Equal(2.05m, r["clmPvl"]);
            Assert.Equal(0m, r["clmPrecio"]);
            Assert.Equal(0m, r["clmPorMax"]);
            Assert.Equal(15, r["clmCantidad"]);
            // A Precio of 0 is painted blank, while Pvl is painted in currency format.
            Assert.Equal("", Pintado(g, "777001", "clmPrecio").Item2);
            Assert.Equal(2.05m.ToString("c2"), Pintado(g, "777001", "clmPvl").Item2);
            // The Pvl edit is refused, and only the Necesidades tab is present.
            Assert.False(Editar(g, "777001", "clmPvl", "3"));
            Assert.Equal(1, Campo<TabControl>(frm, "tcPrincipal").TabCount);

            // farmacia1 may change prices, and shows its active offer once it has one.
            new GestionNecesidades { Cliente = new GestionClientes().Clientes[0] }.LanzarOferta(new[] { new Oferta { CodigoNacional = "654321", Cantidad = 2 } });
            // Switching back to index 0 reloads four rows with editable prices and the offer tab.
            Campo<ToolStripComboBox>(frm, "cmbCliente").SelectedIndex = 0;
            Assert.Equal(4, g.Rows.Count);
            Assert.True(Editar(g, "654321", "clmPvl", "3"));
            Assert.Equal(2, Campo<TabControl>(frm, "tcPrincipal").TabCount);
            Assert.Equal("IBUPROFENO 600 MG 40 COMP", Rejilla(frm, "dgOfertaActiva").Rows[0].Cells["clmOANom"].Value);
        }

        [Fact]
        public void ContrasenaErroneaMuestraElErrorDelServidor() => Ejecutar(ContrasenaErronea_);

        static void ContrasenaErronea_()
        {
            // The reply is arranged before Principal so that the error dialog raised while loading
            // is answered; Esperar then waits for it to appear.
            Func<string> visto = Responder(Con(DialogResult.OK));
            frmPrincipal frm = Principal(0, "farmacia1:mala");
            Esperar(() => visto() != "");
            Assert.Contains("Error cargando los datos del cliente: Usuario o contraseña incorrectos", visto());
            Assert.Empty(Campo<DataTable>(frm, "dtNece").Rows);
            // Ping with the wrong password also returns false.
            Assert.False(new GestionNecesidades { Cliente = new GestionClientes().Clientes[0] }.Ping());
        }

        /// <summary>
        /// Ofertar is capped at Cantidad without excess; prices follow each other; rows are coloured.
        /// </summary>
        [Fact]
        public void OfertaEnLaRejillaSigueSusReglas() => Ejecutar(OfertaEnLaRejilla_);

        static void OfertaEnLaRejilla_()
        {
            frmPrincipal frm = Principal(0, "farmacia1:clave1");
            DataGridView g = Rejilla(frm);
            // An Ofertar of 0 is painted blank.
            Assert.Equal("", Pintado(g, "654321", "clmOfertar").Item2);
            Assert.True(Editar(g, "654321", "clmOfertar", "15"));
            // The 15 is capped at Cantidad 10, and the capped row paints Orange, with Peru in the
            // Ofertar cell.
            Assert.Equal(10, Fila(frm, "654321")["clmOfertar"]);
            Assert.Equal(Color.Orange, Pintado(g, "654321", "clmNombre").Item1);
            Assert.Equal(Color.Peru, Pintado(g, "654321", "clmOfertar").Item1);

            // Pvl 2.50 with PorMax 20 gives Precio 3.00; Precio 3.456 is taken as 3.46 and gives PorMax 38.4.
            Assert.True(Editar(g, "654321", "clmPorMax", "20"));
            // 2.50 × 1.20 = 3.00.
            Assert.Equal(3.00m, Fila(frm, "654321")["clmPrecio"]);
            Assert.True(Editar(g, "654321", "clmPrecio", 3.456m.ToString()));
            Assert.Equal(3.46m, Fila(frm, "654321")["clmPrecio"]);
            // (3.46 − 2.50) / 2.50 × 100 = 38.4, so PorMax comes from the rounded price rather
            // than from 3.456.
            Assert.Equal(38.4m, Fila(frm, "654321")["clmPorMax"]);
            // A Pvl with no PorMax derives it from the price: Pvl 1.50 and Precio 1.98 give PorMax 32.
            Assert.True(Editar(g, "712345", "clmPvl", 1.5m.ToString()));
            // (1.98 − 1.50) / 1.50 × 100 = 32.
            Assert.Equal(32m, Fila(frm, "712345")["clmPorMax"]);
            // A price under 0.50 shows; a zero shows blank.
            Assert.True(Editar(g, "712345", "clmPvl", 0.4m.ToString()));
            Assert.Equal(0.4m.ToString("c2"), Pintado(g, "712345", "clmPvl").Item2);
            Assert.True(Editar(g, "712345", "clmPvl", "0"));
            // A Pvl of 0 shows blank, like Precio in CargarCliente_.
            Assert.Equal("", Pintado(g, "712345", "clmPvl").Item2);
            // A cleared Ofertar becomes 0.
            Assert.True(Editar(g, "654321", "clmOfertar", ""));
            Assert.Equal(0, Fila(frm, "654321")["clmOfertar"]);

            // With excess allowed the offer stays above the need, in red.
            frm = Principal(1, "farmacia1:clave1", "farmacia2:clave2");
            g = Rejilla(frm);
            Assert.True(Editar(g, "654321", "clmOfertar", "20"));
            // farmacia2 keeps 20 above the row's need and paints Red and DarkRed instead of Orange
            // and Peru.
            Assert.Equal(20, Fila(frm, "654321")["clmOfertar"]);
            Assert.Equal(Color.Red, Pintado(g, "654321", "clmNombre").Item1);
            Assert.Equal(Color.DarkRed, Pintado(g, "654321", "clmOfertar").Item1);
        }

        [Fact]
        public void SoloOfertadosFiltraLaRejilla() => Ejecutar(SoloOfertados_);

        static void SoloOfertados_()
        {
            frmPrincipal frm = Principal(0, "farmacia1:clave1");
            DataGridView g = Rejilla(frm);
            Assert.True(Editar(g, "698765", "clmOfertar", "2"));
            CheckBox chk = Campo<CheckBox>(frm, "chkSoloOfer");
            // chkSoloOfer's OnClick is invoked through Llamar, after which only the row with an
            // Ofertar is listed.
            Llamar(chk, "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "698765" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["clmCodigo"].Value));
            // The filtered row can still be edited, and the second call restores all four rows.
            Assert.True(Editar(g, "698765", "clmOfertar", "4"));
            Assert.Equal(4, Fila(frm, "698765")["clmOfertar"]);
            Llamar(chk, "OnClick", EventArgs.Empty);
            Assert.Equal(4, g.Rows.Count);
        }

        [Fact]
        public void ConfirmarEnviaLaOfertaYLaMuestraActiva() => Ejecutar(Confirmar_);

        static void Confirmar_()
        {
            frmPrincipal frm = Principal(0, "farmacia1:clave1");
            DataGridView g = Rejilla(frm);
            // 12 equals 661122's Cantidad of 12, so it is not capped.
            Assert.True(Editar(g, "698765", "clmOfertar", "5"));
            Assert.True(Editar(g, "661122", "clmOfertar", "12"));
            // Two replies are given in order: Yes to the confirmation and OK to the notice.
            Func<string> visto = Responder(Con(DialogResult.Yes), Con(DialogResult.OK));
            Campo<Button>(frm, "btnConfirmar").PerformClick();
            Assert.Contains("Oferta enviada", visto());
            // Confirming clears the grid's Ofertar and brings up the offer tab.
            Assert.Equal(0, Fila(frm, "698765")["clmOfertar"]);
            Assert.Equal(2, Campo<TabControl>(frm, "tcPrincipal").TabCount);
            DataGridView oferta = Rejilla(frm, "dgOfertaActiva");
            // The names are sorted before comparing, so the offer grid's own order is not checked.
            Assert.Equal(new object[] { "OMEPRAZOL 20 MG 28 CAPS", "AMOXICILINA 500 MG 24 CAPS" },
                oferta.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["clmOANom"].Value).OrderByDescending(n => n));
            Assert.Equal(new object[] { 5, 12 }, oferta.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["clmOACant"].Value).OrderBy(n => n));
            // The price sent for 698765 is the row's Precio of 3.57, read back from the service.
            Assert.Equal(3.57m, new GestionNecesidades { Cliente = new GestionClientes().Clientes[0] }.GetOfertaActiva()
                .Single(o => o.CodigoNacional == "698765").Precio);
        }

        /// <summary>
        /// Refrescar applies the service's current quantities: a lower one caps the offer, 0 removes the row;
        /// a refresh of an earlier client is dropped.
        /// </summary>
        [Fact]
        public void RefrescarActualizaCantidades() => Ejecutar(Refrescar_);

        static void Refrescar_()
        {
            frmPrincipal frm = Principal(0, "farmacia1:clave1");
            Assert.True(Editar(Rejilla(frm), "654321", "clmOfertar", "8"));
            // Every need of the first usuario except 661122 is set to 0, and 654321 is set to 5,
            // below its offer of 8.
            XDocument d = XDocument.Load("datos.xml");
            foreach (XElement n in d.Root.Element("usuario").Elements("necesidad"))
                if ((string) n.Attribute("codigo") != "661122")
                    n.SetAttributeValue("cantidad", (string) n.Attribute("codigo") == "654321" ? 5 : 0);
            d.Save("datos.xml");
            Campo<Button>(frm, "btnRefrescar").PerformClick();
            // Esperar waits until the rows set to 0 have gone, leaving two rows.
            Esperar(() => Campo<DataTable>(frm, "dtNece").Rows.Count == 2);
            Assert.Equal(5, Fila(frm, "654321")["clmCantidad"]);
            // The offer of 8 is capped to the new Cantidad of 5, while 661122 keeps 12.
            Assert.Equal(5, Fila(frm, "654321")["clmOfertar"]);
            Assert.Equal(12, Fila(frm, "661122")["clmCantidad"]);

            // A refresh begun before the client changes leaves the new client's rows and rights alone.
            frm = Principal(0, "farmacia1:clave1", "farmacia2:clave2");
            Campo<Button>(frm, "btnRefrescar").PerformClick();
            // The pause lets farmacia1's refresh start before the switch to farmacia2.
            System.Threading.Thread.Sleep(500);
            Campo<ToolStripComboBox>(frm, "cmbCliente").SelectedIndex = 1;
            // Esperar polls until tmUpdate is enabled before the checks are made.
            Esperar(() => Campo<System.Windows.Forms.Timer>(frm, "tmUpdate").Enabled);
            // 654321 keeps farmacia2's Cantidad of 4, a price of 0 and a read-only Pvl, so nothing
            // from farmacia1's refresh was applied.
            Assert.Equal(4, Fila(frm, "654321")["clmCantidad"]);
            Assert.Equal(0m, Fila(frm, "654321")["clmPrecio"]);
            Assert.False(Editar(Rejilla(frm), "654321", "clmPvl", "3"));
        }
    }
}
