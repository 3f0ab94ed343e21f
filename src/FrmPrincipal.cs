/*
 * Shows the selected client's needs and active offer in two DevExpress grids, each backed by its
 * own DataTable. The user enters quantities to offer, by hand or from an Excel sheet, and sends
 * them through GestionNecesidades. The GestionNecesidades in nest is shared state:
 * ActualizarPrincipal replaces it on every load. A timer-driven worker keeps the instance it
 * started with, and its UI callbacks do nothing once that instance has been replaced. Highlight
 * rules from GestionResaltos colour rows by code in both grids, and the executable's config file
 * supplies export folders and import column references.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FarmaNecesidades.Clases;

namespace FarmaNecesidades
{
    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// Combo items are added in this list's order, so cmbCliente.SelectedIndex is used directly
        /// as an index into gest.Clientes; the two must always be reloaded together, as
        /// CargarClientes does.
        /// </summary>
        private GestionClientes gest;

        /// <summary>
        /// Highlight rules, read by AplicarResaltos and by both RowCellStyle handlers; replaced
        /// with a fresh instance after the config dialog returns OK.
        /// </summary>
        private GestionResaltos rest;
        /// <summary>
        /// Backs dgNece; its column names match the grid columns' FieldName values, so renaming
        /// either side breaks the binding. Rows whose clmOfertar is above 0 make up the pending
        /// offer.
        /// </summary>
        private DataTable dtNece = new DataTable("Necesidades");
        /// <summary>
        /// Backs dgOfertaActiva; uses the same column names as dtNece but has no clmOfertar or
        /// clmNombreLab.
        /// </summary>
        private DataTable dtOfer = new DataTable("OfertaActiva");
        /// <summary>
        /// True while ActualizarPrincipal rebuilds the tables on the UI thread; the worker thread
        /// reads it before its run and again before each row, and skips its updates while it is
        /// set.
        /// </summary>
        private bool _actGen = false;

        /// <summary>
        /// One instance per client load; callbacks from the worker compare against it by reference
        /// to detect a newer load.
        /// </summary>
        private GestionNecesidades nest;

        /// <summary>
        /// Delegate types for Control.Invoke, so the worker thread can run grid and timer changes
        /// on the UI thread that owns the controls.
        /// </summary>
        private delegate void dlActualizaNecesidad(GestionNecesidades Gestion, Necesitado Necesitado);

        private delegate void dlCambiarEscrituraColumnas(GestionNecesidades Gestion, bool CambiarPrecios);

        private delegate void dlLanzaTM();

        /// <summary>
        /// Settings read from this object: CarpetaExpNece, AbrirAlExportar, CarpetaInicial and the
        /// ImpCol* keys. A missing key makes Settings[...] return null, so reading .Value throws;
        /// the handlers that read it report this through their catch.
        /// </summary>
        private System.Configuration.Configuration config =
            ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);

        /// <summary>
        /// InitializeComponent must run first, because every later step touches controls. rest must
        /// exist before AplicarResaltos, and the grids are bound only after the table columns
        /// exist.
        /// </summary>
        public frmPrincipal()
        {
            InitializeComponent();
            // The offer tab stays hidden until a load finds at least one active offer row.
            tcPrincipal.TabPages.Remove(tpOfertaActiva);
            // Adding items leaves the combo unselected, so no client is loaded at start.
            CargarClientes();
            rest = new GestionResaltos();
            nest = new GestionNecesidades();
            AplicarResaltos();

            // The order of these columns is the positional order used by every dtNece.Rows.Add:
            // code, name, Pvl, PorMax, Precio, Cantidad, Ofertar, Fecha, laboratory. Reordering
            // them would shift values into the wrong columns.
            dtNece.Columns.Add("clmCodigo");
            dtNece.Columns["clmCodigo"].Caption = "Cod. Art.";
            dtNece.Columns.Add("clmNombre");
            dtNece.Columns["clmNombre"].Caption = "Articulo";
            dtNece.Columns.Add("clmPvl", typeof(decimal));
            dtNece.Columns["clmPvl"].Caption = "Pvl";
            dtNece.Columns.Add("clmPorMax", typeof(decimal));
            dtNece.Columns["clmPorMax"].Caption = "PorMax";
            dtNece.Columns.Add("clmPrecio", typeof(decimal));
            dtNece.Columns["clmPrecio"].Caption = "Precio";
            dtNece.Columns.Add("clmCantidad", typeof(int));
            dtNece.Columns["clmCantidad"].Caption = "Cantidad";
            dtNece.Columns.Add("clmOfertar", typeof(int));
            dtNece.Columns["clmOfertar"].Caption = "Ofertar";
            dtNece.Columns.Add("clmFecha", typeof(DateTime));
            dtNece.Columns["clmFecha"].Caption = "Fecha";
            dtNece.Columns.Add("clmNombreLab");
            dtNece.Columns["clmNombreLab"].Caption = "Laboratorio";


            // Same positional order as the seven values ActualizarPrincipal adds from each
            // OfertaActiva.
            dtOfer.Columns.Add("clmCodigo");
            dtOfer.Columns["clmCodigo"].Caption = "Cod. Art.";
            dtOfer.Columns.Add("clmNombre");
            dtOfer.Columns["clmNombre"].Caption = "Articulo";
            dtOfer.Columns.Add("clmPvl", typeof(decimal));
            dtOfer.Columns["clmPvl"].Caption = "Pvl";
            dtOfer.Columns.Add("clmPorMax", typeof(decimal));
            dtOfer.Columns["clmPorMax"].Caption = "PorMax";
            dtOfer.Columns.Add("clmPrecio", typeof(decimal));
            dtOfer.Columns["clmPrecio"].Caption = "Precio";
            dtOfer.Columns.Add("clmCantidad", typeof(int));
            dtOfer.Columns["clmCantidad"].Caption = "Cantidad";
            dtOfer.Columns.Add("clmFecha", typeof(DateTime));
            dtOfer.Columns["clmFecha"].Caption = "Fecha";

            dgNece.DataSource = dtNece;
            dgOfertaActiva.DataSource = dtOfer;

            // Process-wide setting: every certificate check made through ServicePointManager in
            // this process goes to AcceptValidCertificates.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = AcceptValidCertificates;
        }

        /// <summary>
        /// Returns true only when SslPolicyErrors is None, so a name mismatch, chain error or
        /// missing certificate makes the connection fail.
        /// </summary>
        public bool AcceptValidCertificates(object sender, X509Certificate certification, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }


        private void tsClientes_Click(object sender, EventArgs e)
        {
            frmClientes frm = new frmClientes();
            // The client list and combo are rebuilt only when the dialog returns OK.
            if (frm.ShowDialog(this) == DialogResult.OK) CargarClientes();
        }

        private void cmbCliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rows with a quantity entered count as a pending offer. With none, the reload runs
            // without asking; answering No leaves both tables as they were.
            DataRow[] rs = dtNece.Select("clmOfertar>0");
            bool act = true;
            if (rs.Length > 0)
                if (MessageBox.Show("La oferta actual se borrara, ¿desea continuar?", "", MessageBoxButtons.YesNo) ==
                    DialogResult.No) act = false;
            if (act) ActualizarPrincipal();
        }

        private void ActualizarPrincipal()
        {
            // A new one each load, so Cliente stays null when no client is selected or the lookup
            // fails, and a refresh begun for an earlier load keeps its own and writes nothing here.
            nest = new GestionNecesidades();
            // Both tables are cleared before the selection is checked, so with no client selected
            // both grids end up empty.
            dtNece.Rows.Clear();
            dtOfer.Rows.Clear();
            // Set before any loading so a running worker stops applying rows. It is reset below
            // even after an error, because the catch does not rethrow.
            _actGen = true;
            if (cmbCliente.SelectedIndex > -1)
                try
                {
                    nest.Cliente = gest.Clientes[cmbCliente.SelectedIndex];

                    // Active offer rows are loaded first and decide whether the offer tab is
                    // shown.
                    OfertaActiva[] listOfer = nest.GetOfertaActiva();
                    if (listOfer.Length > 0)
                    {
                        foreach (OfertaActiva Ofer in listOfer)
                        {
                            dtOfer.Rows.Add(
                                Ofer.CodigoNacional,
                                Ofer.Nombre,
                                Ofer.Pvl,
                                Ofer.PorMax,
                                Ofer.Precio,
                                Ofer.Cantidad,
                                Ofer.Fecha);
                        }

                        // A count of 1 means only the needs tab is present; this guard keeps the
                        // offer tab from being added twice on later loads.
                        if (tcPrincipal.TabPages.Count == 1)
                        {
                            tcPrincipal.TabPages.Add(tpOfertaActiva);
                        }
                    }
                    else
                    {
                        tcPrincipal.TabPages.Remove(tpOfertaActiva);
                    }

                    Necesitado[] necs = nest.GetNecesidades();
                    // Passing the current nest lets CambiarEscrituraColumnas pass its identity
                    // check, so the three price columns become editable or read-only for this
                    // client.
                    CambiarEscrituraColumnas(nest, nest.CambiarPrecios);
                    foreach (Necesitado nec in necs)
                    {
                        // Values the client may not see are stored as 0, which the display-text
                        // handler shows as blank. Ofertar starts at 0 for every row.
                        dtNece.Rows.Add(nec.CodigoNacional,
                            nec.Nombre,
                            nest.VerPvl ? nec.Pvl : 0,
                            nest.VerPorMax ? nec.PorMax : 0,
                            nest.VerPrecio ? nec.Precio : 0,
                            nec.Cantidad,
                            0,
                            nec.Fecha,
                            nec.NombreLaboratorio);
                    }
                }
                catch (Exception ex)
                {
                    // Rows added before the failure stay in the tables.
                    MessageBox.Show("Error cargando los datos del cliente: " + ex.Message);
                }

            _actGen = false;
        }

        private void AplicarResaltos()
        {
            // Clearing first keeps reapplied rules from stacking on top of the earlier ones.
            dgvNece.FormatConditions.Clear();
            dgvOfer.FormatConditions.Clear();
            foreach (Resalto Resalto in rest.Resaltos)
            {
                // One Equal condition per rule on the code column, coloured over the whole row;
                // the same condition object is added to both views.
                StyleFormatCondition scon = new StyleFormatCondition(
                    DevExpress.XtraGrid.FormatConditionEnum.Equal,
                    clmCodigo,
                    null,
                    Resalto.Codigo);
                scon.Appearance.BackColor = Resalto.Color;
                scon.ApplyToRow = true;
                dgvNece.FormatConditions.Add(scon);
                dgvOfer.FormatConditions.Add(scon);
            }
        }

        private void btnResaltar_Click(object sender, EventArgs e)
        {
            frmConfig frm = new frmConfig();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // A fresh GestionResaltos rereads the rules, and the RowCellStyle handlers then
                // use the new instance too.
                rest = new GestionResaltos();
                AplicarResaltos();
            }
        }

        private void CargarClientes()
        {
            gest = new GestionClientes();
            // Items are cleared and refilled with names in gest.Clientes order, which keeps index
            // alignment.
            cmbCliente.Items.Clear();
            foreach (Cliente Cliente in gest.Clientes) cmbCliente.Items.Add(Cliente.Nombre);
        }

        /// <summary>
        /// PorMax is a percentage markup over Pvl: Precio = Pvl + Pvl * PorMax / 100. For example,
        /// Pvl 10 and PorMax 20 give Precio 12, and changing Precio to 15 with Pvl 10 gives PorMax
        /// (15 - 10) / 10 * 100 = 50. Changing Pvl recomputes Precio when PorMax is set; otherwise
        /// it derives PorMax from an existing Precio.
        /// </summary>
        private void dgvNece_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Negative handles are group rows and the new-item row, which have no DataRowView.
            if (e.RowHandle > -1)
            {
                DataRowView r = (DataRowView) (sender as GridView).GetRow(e.RowHandle);
                try
                {
                    // An empty or negative Ofertar becomes 0, and negative prices become 0. An
                    // empty price makes the decimal cast throw, and the empty catch then ends the
                    // handler without changes.
                    if (r["clmOfertar"] == DBNull.Value || (int) r["clmOfertar"] < 0) r["clmOfertar"] = 0;
                    if ((decimal) r["clmPvl"] < 0) r["clmPvl"] = 0;
                    if ((decimal) r["clmPrecio"] < 0) r["clmPrecio"] = 0;

                    // Read after clamping, so the formulas below see the clamped values. In the
                    // Pvl branch, a Pvl of 0 with PorMax 0 and a positive Precio divides by zero,
                    // and the catch swallows that.
                    decimal pvl = (decimal) r["clmPvl"];
                    decimal pormax = (decimal) r["clmPorMax"];
                    decimal precio = (decimal) r["clmPrecio"];
                    // Matches the designer column Name, which equals the FieldName for these
                    // columns.
                    if (e.Column.Name == "clmPvl")
                    {
                        if (pormax != 0)
                            r["clmPrecio"] = pvl + pvl * pormax / 100;
                        else if (precio > 0)
                            r["clmPorMax"] = (precio - pvl) / pvl * 100;
                    }
                    else if (e.Column.Name == "clmPorMax")
                    {
                        if (pvl > 0)
                            r["clmPrecio"] = pvl + pvl * pormax / 100;
                    }
                    else if (e.Column.Name == "clmPrecio" && pvl > 0)
                    {
                        r["clmPorMax"] = (precio - pvl) / pvl * 100;
                    }

                    // Unless the client admits excesses, the offered quantity is capped at the
                    // needed quantity. For example, Cantidad 5 and Ofertar 8 end as 5.
                    int ofertado = (int) r["clmOfertar"];
                    int total = (int) r["clmCantidad"];
                    if (ofertado < 0) ofertado = 0;
                    if (!nest.AdmiteExcesos)
                        if (ofertado > total)
                            r["clmOfertar"] = total;
                    // Forces the view to reread its data so derived prices and row colours show at
                    // once.
                    dgvNece.BeginDataUpdate();
                    dgvNece.EndDataUpdate();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Colours by precedence, with each return skipping the lower rules. A quantity above the
        /// need shows red (DarkRed on the Ofertar cell). Any other offered quantity shows orange
        /// (Peru on the Ofertar cell). Only rows with nothing offered take their highlight rule
        /// colour. A cast failure on empty values leaves the cell unstyled.
        /// </summary>
        private void dgvNece_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle > -1)
                try
                {
                    DataRowView r = (DataRowView) (sender as GridView).GetRow(e.RowHandle);
                    if ((int) r["clmOfertar"] > (int) r["clmCantidad"])
                    {
                        if (e.Column.Name == "clmOfertar")
                            e.Appearance.BackColor = Color.DarkRed;
                        else
                            e.Appearance.BackColor = Color.Red;
                        return;
                    }

                    if ((int) r["clmOfertar"] > 0)
                    {
                        if (e.Column.Name == "clmOfertar")
                            e.Appearance.BackColor = Color.Peru;
                        else
                            e.Appearance.BackColor = Color.Orange;
                        return;
                    }

                    // A position above -1 is used as an index into rest.Resaltos to get that
                    // rule's colour.
                    if (rest.PosicionResalto(r["clmCodigo"].ToString()) > -1)
                        e.Appearance.BackColor = rest.Resaltos[rest.PosicionResalto(r["clmCodigo"].ToString())].Color;
                }
                catch
                {
                }
        }

        /// <summary>
        /// Empty or zero values in Ofertar and the three price columns display as blank, so hidden
        /// prices, stored as 0, and rows with nothing offered look empty.
        /// </summary>
        private void dgvNece_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "clmOfertar" ||
                e.Column.Name == "clmPvl" ||
                e.Column.Name == "clmPorMax" ||
                e.Column.Name == "clmPrecio")
                if (e.Value == DBNull.Value || Convert.ToDecimal(e.Value) == 0)
                    e.DisplayText = "";
        }

        /// <summary>
        /// Exports through dgvNece rather than dtNece, to "Necesidades &lt;client&gt;.xlsx" in the
        /// CarpetaExpNece folder. Does nothing when the table has no rows.
        /// </summary>
        private void btnExpNece_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtNece.Rows.Count > 0)
                {
                    string path = config.AppSettings.Settings["CarpetaExpNece"].Value;
                    // An empty folder setting writes to the working directory. Otherwise a
                    // trailing folder separator is ensured.
                    if (path != "")
                        if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            path += Path.DirectorySeparatorChar;

                    // Any existing file is deleted first. A file held open elsewhere makes Delete
                    // throw, which is shown as an export error.
                    if (File.Exists(path + "Necesidades " + ReplaceInvalidChars(nest.Cliente.Nombre) + ".xlsx"))
                        File.Delete(path + "Necesidades " + ReplaceInvalidChars(nest.Cliente.Nombre) + ".xlsx");

                    dgvNece.ExportToXlsx(path + "Necesidades " + ReplaceInvalidChars(nest.Cliente.Nombre) + ".xlsx");

                    // Convert.ToBoolean accepts "True" or "False" in any letter case; other text
                    // throws and is reported by the catch.
                    if (Convert.ToBoolean(config.AppSettings.Settings["AbrirAlExportar"].Value))
                        System.Diagnostics.Process.Start(path + "Necesidades " +
                                                          ReplaceInvalidChars(nest.Cliente.Nombre) + ".xlsx");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error en el proceso de exportación: " + ex.Message);
            }
        }


        /// <summary>
        /// Splits on each character that is not allowed in file names and joins with "_", so each
        /// one becomes an underscore. For example, "A/B:C" becomes "A_B_C".
        /// </summary>
        private string ReplaceInvalidChars(string filename)
        {
            return string.Join("_", filename.Split(Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// Wired to Click, so Checked already holds the new state. Only the Ofertar column's filter
        /// is set or cleared.
        /// </summary>
        private void chkSoloOfer_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSoloOfer.Checked)
                dgvNece.Columns["clmOfertar"].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("clmOfertar>0");
            else
                dgvNece.Columns["clmOfertar"].ClearFilter();
        }

        /// <summary>
        /// Sets offered quantities from the first worksheet of an Excel file. Codes that match
        /// exactly one needs row set that row's Ofertar. Unmatched codes become new rows only when
        /// the client admits excesses; otherwise they are dropped. Does nothing without a selected
        /// client.
        /// </summary>
        private void btnImpExcel_Click(object sender, EventArgs e)
        {
            DataRow[] rs = dtNece.Select("clmOfertar>0");
            bool act = true;
            if (rs.Length > 0)
                if (MessageBox.Show("El pedido actual se borrara, ¿desea continuar?", "", MessageBoxButtons.YesNo) ==
                    DialogResult.No) act = false;

            if (act && cmbCliente.SelectedIndex > -1)
                try
                {
                    // The dialog opens in the folder used last time, and a chosen file's folder is
                    // stored back into the same setting.
                    fdExcel.InitialDirectory = config.AppSettings.Settings["CarpetaInicial"].Value;
                    if (fdExcel.ShowDialog() != DialogResult.Cancel)
                    {
                        if (File.Exists(fdExcel.FileName))
                        {
                            config.AppSettings.Settings["CarpetaInicial"].Value = Path.GetDirectoryName(fdExcel.FileName);
                            // Each setting is a column reference passed to IXLRow.Cell, giving
                            // where code, quantity and the three prices are read on every sheet
                            // row.
                            string colC = config.AppSettings.Settings["ImpColCod"].Value;
                            string colO = config.AppSettings.Settings["ImpColCant"].Value;
                            string colP = config.AppSettings.Settings["ImpColPvl"].Value;
                            string colPr = config.AppSettings.Settings["ImpColPrecio"].Value;
                            string colPm = config.AppSettings.Settings["ImpColPorMax"].Value;

                            // rs was selected before the dialog, so the earlier offer is cleared
                            // only once a file has been chosen; cancelling keeps it.
                            foreach (DataRow r in rs)
                            {
                                r["clmOfertar"] = 0;
                            }

                            // Parallel lists: the same index holds the code, quantity and prices
                            // of one unmatched sheet row.
                            List<string> cods = new List<string>();
                            List<int> cants = new List<int>();
                            List<decimal> precios = new List<decimal>();
                            List<decimal> pvls = new List<decimal>();
                            List<decimal> pms = new List<decimal>();

                            // RowsUsed includes any header row. Its quantity text fails to parse,
                            // leaving cant at 0, so the row is skipped. Any error inside one row
                            // is swallowed and only that row is lost.
                            foreach (IXLRow tRow in new XLWorkbook(fdExcel.FileName).Worksheet(1).RowsUsed())
                            {
                                try
                                {
                                    string codArt = tRow.Cell(colC).GetValue<string>();
                                    // Single quotes are doubled so the code is a valid
                                    // DataTable.Select string literal; the match is on the exact
                                    // code.
                                    DataRow[] arts = dtNece.Select("clmCodigo='" + ("" + codArt).Replace("'", "''") + "'");
                                    int cant = 0;
                                    decimal precio = 0;
                                    decimal pvl = 0;
                                    decimal pmax = 0;
                                    bool preciosLeidos = true;
                                    try
                                    {
                                        // Dots are turned into commas before Convert parses with
                                        // the current culture. Example: "12.50" becomes "12,50".
                                        // The first failing cell leaves it and every later value
                                        // at 0. Quantity is parsed first, so a bad quantity leaves
                                        // 0 and the row is skipped; a bad price keeps the row's
                                        // own prices.
                                        if (!tRow.Cell(colO).IsEmpty())
                                            cant = Convert.ToInt32(tRow.Cell(colO).GetValue<string>().Replace(".", ","));
                                        if (!tRow.Cell(colPr).IsEmpty())
                                            precio = Convert.ToDecimal(tRow.Cell(colPr).GetValue<string>()
                                                .Replace(".", ","));
                                        if (!tRow.Cell(colP).IsEmpty())
                                            pvl = Convert.ToDecimal(tRow.Cell(colP).GetValue<string>().Replace(".", ","));
                                        if (!tRow.Cell(colPm).IsEmpty())
                                            pmax = Convert.ToDecimal(tRow.Cell(colPm).GetValue<string>()
                                                .Replace(".", ","));
                                    }
                                    catch
                                    {
                                        preciosLeidos = false;
                                    }

                                    // Rows with quantity 0 are skipped, and so are rows whose
                                    // quantity did not parse. Zero matches, or more than one, send
                                    // the row to the unmatched lists.
                                    if (cant > 0)
                                    {
                                        if (arts.Length == 1)
                                        {
                                            // For example, a need of 4 with 10 on the sheet sets
                                            // Ofertar to 4 when excesses are not admitted.
                                            if (!nest.AdmiteExcesos)
                                                if (cant > (int) arts[0]["clmCantidad"])
                                                    cant = (int) arts[0]["clmCantidad"];
                                            // Prices from the sheet replace the row values only
                                            // when the client may change prices and they all read.
                                            // Empty cells then write 0.
                                            if (nest.CambiarPrecios && preciosLeidos)
                                            {
                                                arts[0]["clmPvl"] = pvl;
                                                arts[0]["clmPorMax"] = pmax;
                                                arts[0]["clmPrecio"] = precio;
                                            }

                                            // Written on the DataRow directly, so no grid edit
                                            // handler derives prices from it.
                                            arts[0]["clmOfertar"] = cant;
                                        }
                                        else
                                        {
                                            cods.Add(codArt);
                                            cants.Add(cant);
                                            precios.Add(precio);
                                            pvls.Add(pvl);
                                            pms.Add(pmax);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }

                            // The names come from nest. Each returned code is found with IndexOf,
                            // which picks the first entry when a code appears twice on the sheet.
                            // New rows get Cantidad 0 and the sheet quantity as Ofertar, so
                            // RowCellStyle shows them red.
                            if (cods.Count > 0 && nest.AdmiteExcesos)
                            {
                                foreach (NombreArticulo NArt in nest.GetNombreArticulos(cods.ToArray()))
                                {
                                    dtNece.Rows.Add(
                                        NArt.Codigo,
                                        NArt.Nombre,
                                        nest.CambiarPrecios ? pvls[cods.IndexOf(NArt.Codigo)] : 0,
                                        nest.CambiarPrecios ? pms[cods.IndexOf(NArt.Codigo)] : 0,
                                        nest.CambiarPrecios ? precios[cods.IndexOf(NArt.Codigo)] : 0,
                                        0,
                                        cants[cods.IndexOf(NArt.Codigo)],
                                        DateTime.Now,
                                        "");
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error en el proceso de importación: " + ex.Message);
                }
        }

        /// <summary>
        /// Builds one Oferta per row with a quantity entered and sends them together through
        /// nest.LanzarOferta. On true the quantities are cleared and the client is reloaded; on
        /// false or an exception a message is shown and the entries stay.
        /// </summary>
        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            DataRow[] rs = dtNece.Select("clmOfertar>0");
            if (rs.Length > 0)
                if (MessageBox.Show("¿Confirmar la oferta?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    List<Oferta> oferts = new List<Oferta>();
                    foreach (DataRow r in rs)
                    {
                        Oferta oft = new Oferta();
                        oft.CodigoNacional = r["clmCodigo"].ToString();
                        // The cap is written back into the row, so it stays even if sending fails.
                        if (!nest.AdmiteExcesos)
                            if ((int) r["clmOfertar"] > (int) r["clmCantidad"])
                                r["clmOfertar"] = r["clmCantidad"];
                        oft.Cantidad = (int) r["clmOfertar"];
                        oft.Precio = (decimal) r["clmPrecio"];
                        oft.Pvl = (decimal) r["clmPvl"];
                        oft.PorMax = (decimal) r["clmPorMax"];
                        oferts.Add(oft);
                    }

                    try
                    {
                        if (nest.LanzarOferta(oferts.ToArray()))
                        {
                            foreach (DataRow r in rs)
                            {
                                r["clmOfertar"] = 0;
                            }

                            // Rebuilds both tables from nest, so the sent offer now shows in the
                            // offer tab.
                            ActualizarPrincipal();

                            MessageBox.Show("Oferta enviada");
                        }
                        else
                        {
                            MessageBox.Show("Error al confirmar oferta");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error al confirmar oferta: " + ex.Message);
                    }
                }
        }

        private void tmUpdate_Tick(object sender, EventArgs e)
        {
            // Stopped first so no new tick starts while a worker runs; ActualizarNecesidades
            // restarts it through LanzaTM when done. The designer interval is 30000 ms, that is 30
            // seconds.
            tmUpdate.Stop();
            try
            {
                // With no client selected, no worker starts and the timer restarts at once.
                if (cmbCliente.SelectedIndex > -1)
                    new Thread(ActualizarNecesidades).Start();
                else
                    tmUpdate.Start();
            }
            catch
            {
                tmUpdate.Start();
            }
        }

        /// <summary>
        /// Runs on a worker thread started by tmUpdate_Tick, with the GestionNecesidades of the load
        /// it started in. Every grid change goes through Invoke and is applied only while that load
        /// is still the current one, so a client reload that comes mid-run stops further rows from
        /// being applied.
        /// </summary>
        private void ActualizarNecesidades()
        {
            // Read once here; every later call passes this instance so stale results can be
            // recognised.
            GestionNecesidades Gestion = nest;
            try
            {
                // A load in progress skips the whole run, and the check repeats before each row.
                if (!_actGen)
                {
                    Necesitado[] necs = Gestion.UpdateNecesidades();
                    // Invoke blocks this thread until the UI thread has run the call.
                    this.Invoke(new dlCambiarEscrituraColumnas(CambiarEscrituraColumnas), Gestion, Gestion.CambiarPrecios);
                    foreach (Necesitado Necesitado in necs)
                        if (!_actGen)
                            this.Invoke(new dlActualizaNecesidad(ActualizaNecesidad), Gestion, Necesitado);
                }
            }
            catch
            {
            }

            // The timer is always restarted here, after success or a swallowed error, so the next
            // refresh can only start once this one has finished. A form closed meanwhile has no
            // timer to restart.
            try
            {
                this.Invoke(new dlLanzaTM(LanzaTM));
            }
            catch
            {
            }
        }

        private void LanzaTM()
        {
            // Reached through Invoke, so the timer is started on the UI thread.
            tmUpdate.Start();
        }

        /// <summary>
        /// Runs on the UI thread through Invoke and updates only rows that already exist, of the
        /// load that Gestion belongs to.
        /// </summary>
        private void ActualizaNecesidad(GestionNecesidades Gestion, Necesitado Necesitado)
        {
            try
            {
                if (Gestion != nest) return;
                DataRow[] rs = dtNece.Select("clmCodigo='" + ("" + Necesitado.CodigoNacional).Replace("'", "''") + "'");
                // Only a code matching exactly one row is touched; codes not in the table are not
                // added. A quantity of 0 or less removes the row, together with any quantity
                // entered for it.
                if (rs.Length == 1)
                {
                    if (Necesitado.Cantidad <= 0)
                    {
                        dtNece.Rows.Remove(rs[0]);
                    }
                    else
                    {
                        rs[0]["clmNombre"] = Necesitado.Nombre;
                        // Uses the same visibility rules as ActualizarPrincipal, so hidden prices
                        // stay 0.
                        rs[0]["clmPvl"] = nest.VerPvl ? Necesitado.Pvl : 0;
                        rs[0]["clmPorMax"] = nest.VerPorMax ? Necesitado.PorMax : 0;
                        rs[0]["clmPrecio"] = nest.VerPrecio ? Necesitado.Precio : 0;
                        rs[0]["clmCantidad"] = Necesitado.Cantidad;
                        rs[0]["clmFecha"] = Necesitado.Fecha;
                        rs[0]["clmNombreLab"] = Necesitado.NombreLaboratorio;
                        // The cap is applied after Cantidad changes. For example, Ofertar 6 with a
                        // new Cantidad of 4 becomes 4 when excesses are not admitted.
                        int ofertado = (int) rs[0]["clmOfertar"];
                        int total = (int) rs[0]["clmCantidad"];
                        if (ofertado < 0) ofertado = 0;
                        if (!nest.AdmiteExcesos)
                            if (ofertado > total)
                                rs[0]["clmOfertar"] = total;
                    }
                }
            }
            catch
            {
            }
        }

        private void CambiarEscrituraColumnas(GestionNecesidades Gestion, bool CambiarPrecios)
        {
            try
            {
                // Rights of an earlier load are not applied.
                if (Gestion != nest) return;
                // AllowEdit and ReadOnly are always set opposite to each other, and all three
                // price columns switch together.
                clmPrecio.OptionsColumn.AllowEdit = CambiarPrecios;
                clmPrecio.OptionsColumn.ReadOnly = !CambiarPrecios;
                clmPvl.OptionsColumn.AllowEdit = CambiarPrecios;
                clmPvl.OptionsColumn.ReadOnly = !CambiarPrecios;
                clmPorMax.OptionsColumn.AllowEdit = CambiarPrecios;
                clmPorMax.OptionsColumn.ReadOnly = !CambiarPrecios;
            }
            catch
            {
            }
        }

        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            // Enabling the timer here starts the refresh cycle once the form loads.
            tmUpdate.Enabled = true;
            // A numeric mask with two decimals is registered with dgNece and used as the editor of
            // the three price columns; Ofertar keeps its default editor.
            RepositoryItemTextEdit Mascara = new RepositoryItemTextEdit();
            Mascara.Mask.MaskType = MaskType.Numeric;
            Mascara.Mask.EditMask = @"n2";
            dgNece.RepositoryItems.Add(Mascara);
            dgvNece.Columns["clmPvl"].ColumnEdit = Mascara;
            dgvNece.Columns["clmPorMax"].ColumnEdit = Mascara;
            dgvNece.Columns["clmPrecio"].ColumnEdit = Mascara;
        }

        /// <summary>
        /// The offer grid is coloured only by highlight rules, using the same lookup as the needs
        /// grid.
        /// </summary>
        private void dgvOfer_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle > -1)
                try
                {
                    DataRowView r = (DataRowView) (sender as GridView).GetRow(e.RowHandle);
                    if (rest.PosicionResalto(r["clmCodigo"].ToString()) > -1)
                        e.Appearance.BackColor = rest.Resaltos[rest.PosicionResalto(r["clmCodigo"].ToString())].Color;
                }
                catch
                {
                }
        }

        private void btnContact_Click(object sender, EventArgs e)
        {
            // Shows fixed contact details in a message box.
            MessageBox.Show("Teléfono: 900 00 00 00\r\nsoporte@soporte-tecnico.example ", "Información de Contacto",
                MessageBoxButtons.OK);
        }

        private void dgvOfer_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Empty or zero values display as blank in the columns whose Name matches here.
            if (e.Column.Name == "clmOAOfertar" ||
                e.Column.Name == "clmOAPvl" ||
                e.Column.Name == "clmOAPorMax" ||
                e.Column.Name == "clmOAPrecio")
                if (e.Value == DBNull.Value || Convert.ToDecimal(e.Value) == 0)
                    e.DisplayText = "";
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            // Runs the same path as a timer tick, including stopping the timer. The timer is stopped
            // while a refresh runs, and then the click starts no second one.
            if (tmUpdate.Enabled) tmUpdate_Tick(sender, e);
        }

        /// <summary>
        /// Exports dgvOfer to the same CarpetaExpNece folder with the client's name in the file
        /// name, then opens it when AbrirAlExportar is true. Does nothing when the offer table is
        /// empty.
        /// </summary>
        private void btnExpOferta_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtOfer.Rows.Count > 0)
                {
                    string path = config.AppSettings.Settings["CarpetaExpNece"].Value;
                    // The same folder handling as btnExpNece_Click: an empty setting writes to the
                    // working directory, otherwise a trailing separator is ensured.
                    if (path != "")
                        if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            path += Path.DirectorySeparatorChar;

                    if (File.Exists(path + "Oferta " + ReplaceInvalidChars(nest.Cliente.Nombre) + ".xlsx"))
                        File.Delete(path + "OFerta " + ReplaceInvalidChars(nest.Cliente.Nombre) + ".xlsx");

                    dgvOfer.ExportToXlsx(path + "OFerta " + ReplaceInvalidChars(nest.Cliente.Nombre) + ".xlsx");

                    if (Convert.ToBoolean(config.AppSettings.Settings["AbrirAlExportar"].Value))
                        System.Diagnostics.Process.Start(path + "OFerta " +
                                                          ReplaceInvalidChars(nest.Cliente.Nombre) + ".xlsx");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error en el proceso de exportación de la oferta activa: " + ex.Message);
            }
        }
    }
}
