/*
 * Tests highlighted codes, both through the Configuración dialog's controls and through
 * GestionResaltos directly. The dialog's steps are arranged with Responder before btnConfig is
 * clicked. After Aceptar, Pintado reads the grid's paint colours. The highlights are saved and
 * read back, so the colours carry over to a new main window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarmaNecesidades.Clases;
using Xunit;
using static FarmaNecesidades.Tests.Proceso;
using static FarmaNecesidades.Tests.PruebasNecesidades;

namespace FarmaNecesidades.Tests
{
    public class PruebasResaltos
    {
        /// <summary>
        /// "Configuración" adds, changes and deletes highlighted codes; on Aceptar the loaded client's
        /// rows take their colours, and so they do after a restart.
        /// </summary>
        [Fact]
        public void ConfiguracionResaltaArticulos() => Ejecutar(ConfiguracionResalta_);

        static void ConfiguracionResalta_()
        {
            frmPrincipal frm = Principal(0, "farmacia1:clave1");
            Func<string> visto = Responder(f =>
            {
                // Three codes are added with Yellow, a custom RGB colour and Blue, and each new
                // item takes its colour in the list.
                foreach (Tuple<string, Color> r in new[] { Tuple.Create("654321", Color.Yellow), Tuple.Create("712345", Color.FromArgb(10, 200, 30)), Tuple.Create("698765", Color.Blue) })
                {
                    Campo<TextBox>(f, "txtCodigo").Text = r.Item1;
                    Campo<Panel>(f, "pnlColor").BackColor = r.Item2;
                    Campo<Button>(f, "btnAdd").PerformClick();
                }
                ListView lv = Campo<ListView>(f, "lvResaltos");
                Assert.Equal(Color.Yellow, lv.Items.Cast<ListViewItem>().Single(i => i.Text == "654321").BackColor);
                // Selecting 698765 and modifying it to code 661122 moves Blue to 661122; 712345 is
                // then selected and deleted.
                lv.Items.Cast<ListViewItem>().Single(i => i.Text == "698765").Selected = true;
                Campo<TextBox>(f, "txtCodigo").Text = "661122";
                Campo<Button>(f, "btnMod").PerformClick();
                lv.Items.Cast<ListViewItem>().Single(i => i.Text == "712345").Selected = true;
                Campo<Button>(f, "btnDel").PerformClick();
                Campo<Button>(f, "btnAceptar").PerformClick();
            });
            Campo<ToolStripButton>(frm, "btnConfig").PerformClick();
            // A non-empty result shows that the dialog body actually ran.
            Assert.NotEqual("", visto());
            DataGridView g = Rejilla(frm);
            Assert.Equal(Color.Yellow, Pintado(g, "654321", "clmNombre").Item1);
            Assert.Equal(Color.Blue, Pintado(g, "661122", "clmNombre").Item1);
            // The deleted code no longer paints its former colour.
            Assert.NotEqual(Color.FromArgb(10, 200, 30), Pintado(g, "712345", "clmNombre").Item1);

            frm.Close();
            // A new window, reading the saved highlights, paints 661122 Blue, in the code column
            // as well.
            g = Rejilla(Principal(0, "farmacia1:clave1"));
            Assert.Equal(Color.Blue, Pintado(g, "661122", "clmCodigo").Item1);
        }

        [Fact]
        public void GestionResaltosRechazaRepetidosYDesconocidos() => Ejecutar(GestionResaltosRechaza_);

        static void GestionResaltosRechaza_()
        {
            GestionResaltos rest = new GestionResaltos();
            // Codes act as the key: adding A again fails, renaming B to A fails, and the unknown X
            // can't be changed.
            Assert.True(rest.AddResalto(new Resalto { Codigo = "B", Color = Color.Red }));
            Assert.True(rest.AddResalto(new Resalto { Codigo = "A", Color = Color.FromArgb(1, 2, 3) }));
            Assert.False(rest.AddResalto(new Resalto { Codigo = "A" }));
            Assert.False(rest.ModResalto("B", new Resalto { Codigo = "A" }));
            Assert.False(rest.ModResalto("X", new Resalto { Codigo = "X" }));
            Assert.True(rest.ModResalto("B", new Resalto { Codigo = "C", Color = Color.Green }));
            // B no longer exists after being renamed to C, so deleting it fails.
            Assert.False(rest.DelResalto("B"));
            Assert.Equal(new[] { "A", "C" }, rest.Resaltos.Select(r => r.Codigo));

            GestionResaltos.GuardarResaltos(rest.Resaltos);
            Resalto[] leidos = new GestionResaltos().Resaltos;
            // The custom colour is compared by its ARGB value, while Green is expected to compare
            // equal to Color.Green after reading back.
            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), leidos[0].Color.ToArgb());
            Assert.Equal(Color.Green, leidos[1].Color);
            // Deleting acts on rest's own list, which was saved before this call.
            Assert.True(rest.DelResalto("A"));
            Assert.Equal(new[] { "C" }, rest.Resaltos.Select(r => r.Codigo));
        }
    }
}
