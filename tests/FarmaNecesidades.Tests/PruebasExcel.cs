/*
 * Tests the Excel export and import of the main window's needs grid, plus the export of the active
 * offer, with ClosedXML writing the input sheets and reading the output files. Carpeta points the
 * export folder setting at a local folder, and Hoja builds the input sheets. Importar answers the
 * open-file dialog by typing the path into the dialog's own controls, then clicks the import
 * button. Forms come from PruebasNecesidades.Principal, and Fila reads rows back from the form's
 * dtNece table by code.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using FarmaNecesidades.Clases;
using Xunit;
using static FarmaNecesidades.Tests.Proceso;
using static FarmaNecesidades.Tests.PruebasNecesidades;

namespace FarmaNecesidades.Tests
{
    public class PruebasExcel
    {
        /// <summary>
        /// Points the form's CarpetaExpNece setting at a folder of the test's own.
        /// </summary>
        static void Carpeta(frmPrincipal frm)
        {
            // The folder is created here, and the setting points at it by relative path, so files
            // land under the working directory.
            Directory.CreateDirectory("exportes");
            // Only the in-memory setting is changed; nothing here saves the configuration.
            Campo<System.Configuration.Configuration>(frm, "config").AppSettings.Settings["CarpetaExpNece"].Value = "exportes";
        }

        /// <summary>
        /// Clicks "Imp. Excel" and chooses the file in its dialog as a user would.
        /// </summary>
        static void Importar(frmPrincipal frm, string fichero)
        {
            OpenFileDialog fd = Campo<OpenFileDialog>(frm, "fdExcel");
            // The file name is typed into FileDialog's private fileNameComboBox and its private
            // openSaveButton is clicked, both reached by reflection on fd; the full path is taken
            // from the working directory, where the sheet was saved.
            Responder(f =>
            {
                ((ComboBox) typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd)).Text = Path.GetFullPath(fichero);
                ((Button) typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd)).PerformClick();
            });
            Campo<Button>(frm, "btnImpExcel").PerformClick();
        }

        /// <summary>
        /// Writes each array as one sheet row, sending its values in order to columns A, H, D, E
        /// and F, so a short row fills only the first of those; for example {"888002", 3} puts the
        /// code in A and 3 in H (Ofertar), while a five-value row also fills Pvl, PorMax and
        /// Precio.
        /// </summary>
        static void Hoja(string fichero, params object[][] filas)
        {
            using (XLWorkbook libro = new XLWorkbook())
            {
                IXLWorksheet hoja = libro.Worksheets.Add("Hoja1");
                for (int f = 0; f < filas.Length; f++)
                    foreach (string col in new[] { "A", "H", "D", "E", "F" }.Take(filas[f].Length))
                        hoja.Cell(f + 1, col).Value = filas[f][Array.IndexOf(new[] { "A", "H", "D", "E", "F" }, col)];
                // SaveAs replaces any earlier file of the same name, so each test reads only its
                // own rows.
                libro.SaveAs(fichero);
            }
        }

        /// <summary>
        /// "Exp. Excel" writes the shown columns and rows into CarpetaExpNece, replacing an earlier
        /// file, and that sheet with Ofertar filled in imports back.
        /// </summary>
        [Fact]
        public void ExportarNecesidadesEImportarlasDeVuelta() => Ejecutar(ExportarNecesidades_);

        static void ExportarNecesidades_()
        {
            // farmacia1 is chosen, and 698765 gets Ofertar 4 so that the export has a value to
            // carry back.
            frmPrincipal frm = Principal(0, "farmacia1:clave1");
            Assert.True(Editar(Rejilla(frm), "698765", "clmOfertar", "4"));
            Carpeta(frm);
            // A non-workbook file sits at the target name first; the export must replace it, or
            // opening it as a workbook below would fail.
            File.WriteAllText("exportes/Necesidades Cliente_farmacia1.xlsx", "anterior");
            Campo<Button>(frm, "btnExpNece").PerformClick();
            using (XLWorkbook libro = new XLWorkbook("exportes/Necesidades Cliente_farmacia1.xlsx"))
            {
                IXLWorksheet hoja = libro.Worksheet(1);
                Assert.Equal(new[] { "Código", "Nombre", "Laboratorio", "Pvl", "PorMax", "Precio", "Cant.", "Ofertar", "Fecha" },
                    hoja.Row(1).Cells(1, 9).Select(c => c.GetString()));
                // Five used rows are the header plus farmacia1's four needs.
                Assert.Equal(5, hoja.RowsUsed().Count());
                IXLRow fila = hoja.RowsUsed().Single(r => r.Cell("A").GetString() == "698765");
                Assert.Equal(3.1, fila.Cell("D").GetDouble());
                Assert.Equal(4, fila.Cell("H").GetDouble());
                Assert.Equal(new DateTime(2026, 12, 3, 12, 15, 0), fila.Cell("I").GetDateTime());
            }
            // Ofertar is reset to 0 so that the 4 seen afterwards can only come from the import.
            Assert.True(Editar(Rejilla(frm), "698765", "clmOfertar", "0"));
            Importar(frm, "exportes/Necesidades Cliente_farmacia1.xlsx");
            Assert.Equal(4, Fila(frm, "698765")["clmOfertar"]);
            // The Precio of 3.57 survives the round trip, and 654321, which had no offer, stays at
            // 0.
            Assert.Equal(3.57m, Fila(frm, "698765")["clmPrecio"]);
            Assert.Equal(0, Fila(frm, "654321")["clmOfertar"]);
        }

        /// <summary>
        /// Without excess the sheet's quantity is capped and unknown codes are left out; the prices
        /// are taken; a row whose quantity can't be read is skipped.
        /// </summary>
        [Fact]
        public void ImportarTopaCantidadesYTomaPrecios() => Ejecutar(ImportarTopa_);

        static void ImportarTopa_()
        {
            // 654321 asks for 15 at Pvl 3, PorMax 20 and Precio 3.6; 712345 has the unreadable
            // "mucho" as its Ofertar; 888002 is not among farmacia1's codes.
            Hoja("pedido.xlsx",
                new object[] { "654321", 15, 3, 20, 3.6 },
                new object[] { "712345", "mucho", 1, 1, 1 },
                new object[] { "888002", 3 });
            frmPrincipal frm = Principal(0, "farmacia1:clave1");
            Importar(frm, "pedido.xlsx");
            // farmacia1 allows no excess, so 15 is capped at the row's Cantidad of 10, while the
            // three prices are taken as given.
            Assert.Equal(10, Fila(frm, "654321")["clmOfertar"]);
            Assert.Equal(3m, Fila(frm, "654321")["clmPvl"]);
            Assert.Equal(20m, Fila(frm, "654321")["clmPorMax"]);
            Assert.Equal(3.6m, Fila(frm, "654321")["clmPrecio"]);
            // The unreadable row keeps Ofertar 0 and Pvl 1.80, and the unknown code adds no row,
            // so the count stays at four.
            Assert.Equal(0, Fila(frm, "712345")["clmOfertar"]);
            Assert.Equal(1.8m, Fila(frm, "712345")["clmPvl"]);
            Assert.Equal(4, Campo<System.Data.DataTable>(frm, "dtNece").Rows.Count);
        }

        /// <summary>
        /// With excess allowed the quantity stays whole and codes not listed are added with their
        /// names from the service; prices stay, since this client may not change them.
        /// </summary>
        [Fact]
        public void ImportarConExcesosAnadeArticulos() => Ejecutar(ImportarConExcesos_);

        static void ImportarConExcesos_()
        {
            // 654321 gets Ofertar 9 with different prices, and two codes absent from farmacia2's
            // needs follow it.
            Hoja("pedido.xlsx",
                new object[] { "654321", 9, 3, 20, 3.6 },
                new object[] { "888002", 3 },
                new object[] { "000000", 2 });
            // Index 1 selects farmacia2, which allows excess but may not change prices.
            frmPrincipal frm = Principal(1, "farmacia1:clave1", "farmacia2:clave2");
            Importar(frm, "pedido.xlsx");
            Assert.Equal(9, Fila(frm, "654321")["clmOfertar"]);
            // Pvl stays at 2.50, not the sheet's 3, because this client may not change prices.
            Assert.Equal(2.5m, Fila(frm, "654321")["clmPvl"]);
            // 888002 is added with its name from the service, the sheet's 3 as Ofertar and a
            // Cantidad of 0.
            Assert.Equal("CETIRIZINA 10 MG 20 COMP", Fila(frm, "888002")["clmNombre"]);
            Assert.Equal(3, Fila(frm, "888002")["clmOfertar"]);
            Assert.Equal(0, Fila(frm, "888002")["clmCantidad"]);
            // Three rows are farmacia2's two plus 888002; 000000 gets no row.
            Assert.Equal(3, Campo<System.Data.DataTable>(frm, "dtNece").Rows.Count);
        }

        [Fact]
        public void ExportarOfertaActiva() => Ejecutar(ExportarOferta_);

        static void ExportarOferta_()
        {
            // The offer is sent through GestionNecesidades before the form opens, so loading
            // farmacia1 finds an active offer.
            new GestionNecesidades { Cliente = new Cliente { Url = Servidor(), Usuario = "farmacia1", Pass = "clave1" } }
                .LanzarOferta(new[] { new Oferta { CodigoNacional = "661122", Cantidad = 7, Precio = 4.41m } });
            frmPrincipal frm = Principal(0, "farmacia1:clave1");
            // Index 1 is the offer tab, which is present here because an offer is active.
            Campo<TabControl>(frm, "tcPrincipal").SelectedIndex = 1;
            Carpeta(frm);
            Campo<Button>(frm, "btnExpOferta").PerformClick();
            using (XLWorkbook libro = new XLWorkbook("exportes/OFerta Cliente_farmacia1.xlsx"))
            {
                IXLRow fila = libro.Worksheet(1).Row(2);
                Assert.Equal("661122", fila.Cell("A").GetString());
                Assert.Equal("AMOXICILINA 500 MG 24 CAPS", fila.Cell("B").GetString());
                Assert.Equal(4.41, fila.Cell("E").GetDouble());
                Assert.Equal(7, fila.Cell("F").GetDouble());
                // The header plus the single offered line.
                Assert.Equal(2, libro.Worksheet(1).RowsUsed().Count());
            }
        }
    }
}
