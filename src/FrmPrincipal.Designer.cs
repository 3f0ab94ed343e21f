namespace FarmaNecesidades
{
    partial class frmPrincipal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            this.tsPrincipal = new System.Windows.Forms.ToolStrip();
            this.cmbCliente = new System.Windows.Forms.ToolStripComboBox();
            this.tsClientes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnConfig = new System.Windows.Forms.ToolStripButton();
            this.btnExpNece = new System.Windows.Forms.Button();
            this.dgNece = new DevExpress.XtraGrid.GridControl();
            this.dgvNece = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.clmCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmLaboratorio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmPvl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmPorMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmPrecio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmCantidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmOfertar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmFecha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkSoloOfer = new System.Windows.Forms.CheckBox();
            this.btnImpExcel = new System.Windows.Forms.Button();
            this.fdExcel = new System.Windows.Forms.OpenFileDialog();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.tmUpdate = new System.Windows.Forms.Timer(this.components);
            this.tcPrincipal = new System.Windows.Forms.TabControl();
            this.tpNecesidades = new System.Windows.Forms.TabPage();
            this.tpOfertaActiva = new System.Windows.Forms.TabPage();
            this.dgOfertaActiva = new DevExpress.XtraGrid.GridControl();
            this.dgvOfer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.clmOACod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmOANom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmOAPvl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmOAPorMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmOAPrecio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmOACant = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmOAFecha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnContact = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.btnExpOferta = new System.Windows.Forms.Button();
            this.tsPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgNece)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNece)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tcPrincipal.SuspendLayout();
            this.tpNecesidades.SuspendLayout();
            this.tpOfertaActiva.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOfertaActiva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // tsPrincipal
            // 
            this.tsPrincipal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tsPrincipal.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbCliente,
            this.tsClientes,
            this.toolStripSeparator1,
            this.btnConfig});
            this.tsPrincipal.Location = new System.Drawing.Point(0, 0);
            this.tsPrincipal.Name = "tsPrincipal";
            this.tsPrincipal.Size = new System.Drawing.Size(931, 25);
            this.tsPrincipal.TabIndex = 0;
            // 
            // cmbCliente
            // 
            this.cmbCliente.MaxDropDownItems = 16;
            this.cmbCliente.Name = "cmbCliente";
            this.cmbCliente.Size = new System.Drawing.Size(221, 25);
            this.cmbCliente.SelectedIndexChanged += new System.EventHandler(this.cmbCliente_SelectedIndexChanged);
            // 
            // tsClientes
            // 
            this.tsClientes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsClientes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsClientes.Name = "tsClientes";
            this.tsClientes.Size = new System.Drawing.Size(53, 22);
            this.tsClientes.Text = "Clientes";
            this.tsClientes.Click += new System.EventHandler(this.tsClientes_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnConfig
            // 
            this.btnConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnConfig.Image")));
            this.btnConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(87, 22);
            this.btnConfig.Text = "Configuración";
            this.btnConfig.Click += new System.EventHandler(this.btnResaltar_Click);
            // 
            // btnExpNece
            // 
            this.btnExpNece.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExpNece.Location = new System.Drawing.Point(6, 7);
            this.btnExpNece.Name = "btnExpNece";
            this.btnExpNece.Size = new System.Drawing.Size(75, 23);
            this.btnExpNece.TabIndex = 2;
            this.btnExpNece.Text = "Exp. Excel";
            this.btnExpNece.UseVisualStyleBackColor = true;
            this.btnExpNece.Click += new System.EventHandler(this.btnExpNece_Click);
            // 
            // dgNece
            // 
            this.dgNece.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgNece.Location = new System.Drawing.Point(6, 33);
            this.dgNece.MainView = this.dgvNece;
            this.dgNece.Name = "dgNece";
            this.dgNece.Size = new System.Drawing.Size(887, 355);
            this.dgNece.TabIndex = 2;
            this.dgNece.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvNece,
            this.gridView1});
            // 
            // dgvNece
            // 
            this.dgvNece.Appearance.OddRow.BackColor = System.Drawing.Color.LightGray;
            this.dgvNece.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvNece.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.clmCodigo,
            this.clmNombre,
            this.clmLaboratorio,
            this.clmPvl,
            this.clmPorMax,
            this.clmPrecio,
            this.clmCantidad,
            this.clmOfertar,
            this.clmFecha});
            this.dgvNece.GridControl = this.dgNece;
            this.dgvNece.Name = "dgvNece";
            this.dgvNece.OptionsBehavior.AutoExpandAllGroups = true;
            this.dgvNece.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.dgvNece.OptionsMenu.EnableColumnMenu = false;
            this.dgvNece.OptionsMenu.EnableFooterMenu = false;
            this.dgvNece.OptionsView.EnableAppearanceOddRow = true;
            this.dgvNece.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.dgvNece_RowCellStyle);
            this.dgvNece.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.dgvNece_CellValueChanged);
            this.dgvNece.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvNece_CustomColumnDisplayText);
            // 
            // clmCodigo
            // 
            this.clmCodigo.Caption = "Código";
            this.clmCodigo.FieldName = "clmCodigo";
            this.clmCodigo.Name = "clmCodigo";
            this.clmCodigo.OptionsColumn.AllowEdit = false;
            this.clmCodigo.OptionsColumn.AllowSize = false;
            this.clmCodigo.OptionsColumn.FixedWidth = true;
            this.clmCodigo.OptionsColumn.ReadOnly = true;
            this.clmCodigo.Visible = true;
            this.clmCodigo.VisibleIndex = 0;
            this.clmCodigo.Width = 150;
            // 
            // clmNombre
            // 
            this.clmNombre.Caption = "Nombre";
            this.clmNombre.FieldName = "clmNombre";
            this.clmNombre.Name = "clmNombre";
            this.clmNombre.OptionsColumn.AllowEdit = false;
            this.clmNombre.OptionsColumn.AllowSize = false;
            this.clmNombre.OptionsColumn.FixedWidth = true;
            this.clmNombre.OptionsColumn.ReadOnly = true;
            this.clmNombre.Visible = true;
            this.clmNombre.VisibleIndex = 1;
            this.clmNombre.Width = 259;
            // 
            // clmLaboratorio
            // 
            this.clmLaboratorio.Caption = "Laboratorio";
            this.clmLaboratorio.FieldName = "clmNombreLab";
            this.clmLaboratorio.Name = "clmLaboratorio";
            this.clmLaboratorio.OptionsColumn.AllowEdit = false;
            this.clmLaboratorio.OptionsColumn.AllowSize = false;
            this.clmLaboratorio.OptionsColumn.FixedWidth = true;
            this.clmLaboratorio.OptionsColumn.ReadOnly = true;
            this.clmLaboratorio.Visible = true;
            this.clmLaboratorio.VisibleIndex = 2;
            this.clmLaboratorio.Width = 200;
            // 
            // clmPvl
            // 
            this.clmPvl.Caption = "Pvl";
            this.clmPvl.DisplayFormat.FormatString = "c2";
            this.clmPvl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmPvl.FieldName = "clmPvl";
            this.clmPvl.GroupFormat.FormatString = "c2";
            this.clmPvl.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmPvl.Name = "clmPvl";
            this.clmPvl.OptionsColumn.AllowEdit = false;
            this.clmPvl.OptionsColumn.AllowSize = false;
            this.clmPvl.OptionsColumn.FixedWidth = true;
            this.clmPvl.OptionsColumn.ReadOnly = true;
            this.clmPvl.Visible = true;
            this.clmPvl.VisibleIndex = 3;
            // 
            // clmPorMax
            // 
            this.clmPorMax.Caption = "PorMax";
            this.clmPorMax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmPorMax.FieldName = "clmPorMax";
            this.clmPorMax.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmPorMax.Name = "clmPorMax";
            this.clmPorMax.OptionsColumn.AllowEdit = false;
            this.clmPorMax.OptionsColumn.AllowSize = false;
            this.clmPorMax.OptionsColumn.FixedWidth = true;
            this.clmPorMax.OptionsColumn.ReadOnly = true;
            this.clmPorMax.Visible = true;
            this.clmPorMax.VisibleIndex = 4;
            // 
            // clmPrecio
            // 
            this.clmPrecio.Caption = "Precio";
            this.clmPrecio.DisplayFormat.FormatString = "c2";
            this.clmPrecio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmPrecio.FieldName = "clmPrecio";
            this.clmPrecio.GroupFormat.FormatString = "c2";
            this.clmPrecio.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmPrecio.Name = "clmPrecio";
            this.clmPrecio.OptionsColumn.AllowEdit = false;
            this.clmPrecio.OptionsColumn.AllowSize = false;
            this.clmPrecio.OptionsColumn.FixedWidth = true;
            this.clmPrecio.OptionsColumn.ReadOnly = true;
            this.clmPrecio.Visible = true;
            this.clmPrecio.VisibleIndex = 5;
            // 
            // clmCantidad
            // 
            this.clmCantidad.Caption = "Cant.";
            this.clmCantidad.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmCantidad.FieldName = "clmCantidad";
            this.clmCantidad.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmCantidad.Name = "clmCantidad";
            this.clmCantidad.OptionsColumn.AllowEdit = false;
            this.clmCantidad.OptionsColumn.AllowSize = false;
            this.clmCantidad.OptionsColumn.FixedWidth = true;
            this.clmCantidad.OptionsColumn.ReadOnly = true;
            this.clmCantidad.Visible = true;
            this.clmCantidad.VisibleIndex = 6;
            this.clmCantidad.Width = 60;
            // 
            // clmOfertar
            // 
            this.clmOfertar.AppearanceCell.BackColor = System.Drawing.Color.Silver;
            this.clmOfertar.AppearanceCell.Options.UseBackColor = true;
            this.clmOfertar.AppearanceHeader.BackColor = System.Drawing.Color.Gray;
            this.clmOfertar.AppearanceHeader.Options.UseBackColor = true;
            this.clmOfertar.Caption = "Ofertar";
            this.clmOfertar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmOfertar.FieldName = "clmOfertar";
            this.clmOfertar.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmOfertar.Name = "clmOfertar";
            this.clmOfertar.OptionsColumn.AllowSize = false;
            this.clmOfertar.OptionsColumn.FixedWidth = true;
            this.clmOfertar.Visible = true;
            this.clmOfertar.VisibleIndex = 7;
            this.clmOfertar.Width = 60;
            // 
            // clmFecha
            // 
            this.clmFecha.AppearanceCell.Options.UseTextOptions = true;
            this.clmFecha.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.clmFecha.Caption = "Fecha";
            this.clmFecha.FieldName = "clmFecha";
            this.clmFecha.Name = "clmFecha";
            this.clmFecha.OptionsColumn.AllowEdit = false;
            this.clmFecha.OptionsColumn.AllowSize = false;
            this.clmFecha.OptionsColumn.FixedWidth = true;
            this.clmFecha.OptionsColumn.ReadOnly = true;
            this.clmFecha.Visible = true;
            this.clmFecha.VisibleIndex = 8;
            this.clmFecha.Width = 100;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.dgNece;
            this.gridView1.Name = "gridView1";
            // 
            // chkSoloOfer
            // 
            this.chkSoloOfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSoloOfer.AutoSize = true;
            this.chkSoloOfer.Location = new System.Drawing.Point(716, 10);
            this.chkSoloOfer.Name = "chkSoloOfer";
            this.chkSoloOfer.Size = new System.Drawing.Size(96, 17);
            this.chkSoloOfer.TabIndex = 0;
            this.chkSoloOfer.Text = "Solo Ofertados";
            this.chkSoloOfer.UseVisualStyleBackColor = true;
            this.chkSoloOfer.Click += new System.EventHandler(this.chkSoloOfer_CheckedChanged);
            // 
            // btnImpExcel
            // 
            this.btnImpExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImpExcel.Location = new System.Drawing.Point(818, 7);
            this.btnImpExcel.Name = "btnImpExcel";
            this.btnImpExcel.Size = new System.Drawing.Size(75, 23);
            this.btnImpExcel.TabIndex = 1;
            this.btnImpExcel.Text = "Imp. Excel";
            this.btnImpExcel.UseVisualStyleBackColor = true;
            this.btnImpExcel.Click += new System.EventHandler(this.btnImpExcel_Click);
            // 
            // fdExcel
            // 
            this.fdExcel.DefaultExt = "*.xlsx";
            this.fdExcel.Filter = "Libro de Excel (*.xlsx)|*.xlsx|Libro de Excel 97-2003 (*.xls)|*.xls";
            this.fdExcel.InitialDirectory = "c:\\";
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirmar.Location = new System.Drawing.Point(818, 394);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(75, 23);
            this.btnConfirmar.TabIndex = 3;
            this.btnConfirmar.Text = "Confirmar";
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // tmUpdate
            // 
            this.tmUpdate.Interval = 30000;
            this.tmUpdate.Tick += new System.EventHandler(this.tmUpdate_Tick);
            // 
            // tcPrincipal
            // 
            this.tcPrincipal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcPrincipal.Controls.Add(this.tpNecesidades);
            this.tcPrincipal.Controls.Add(this.tpOfertaActiva);
            this.tcPrincipal.Location = new System.Drawing.Point(12, 32);
            this.tcPrincipal.Name = "tcPrincipal";
            this.tcPrincipal.SelectedIndex = 0;
            this.tcPrincipal.Size = new System.Drawing.Size(907, 449);
            this.tcPrincipal.TabIndex = 1;
            // 
            // tpNecesidades
            // 
            this.tpNecesidades.Controls.Add(this.dgNece);
            this.tpNecesidades.Controls.Add(this.btnConfirmar);
            this.tpNecesidades.Controls.Add(this.chkSoloOfer);
            this.tpNecesidades.Controls.Add(this.btnExpNece);
            this.tpNecesidades.Controls.Add(this.btnImpExcel);
            this.tpNecesidades.Location = new System.Drawing.Point(4, 22);
            this.tpNecesidades.Name = "tpNecesidades";
            this.tpNecesidades.Padding = new System.Windows.Forms.Padding(3);
            this.tpNecesidades.Size = new System.Drawing.Size(899, 423);
            this.tpNecesidades.TabIndex = 0;
            this.tpNecesidades.Text = "Necesidades";
            this.tpNecesidades.UseVisualStyleBackColor = true;
            // 
            // tpOfertaActiva
            // 
            this.tpOfertaActiva.Controls.Add(this.btnExpOferta);
            this.tpOfertaActiva.Controls.Add(this.dgOfertaActiva);
            this.tpOfertaActiva.Location = new System.Drawing.Point(4, 22);
            this.tpOfertaActiva.Name = "tpOfertaActiva";
            this.tpOfertaActiva.Padding = new System.Windows.Forms.Padding(3);
            this.tpOfertaActiva.Size = new System.Drawing.Size(899, 423);
            this.tpOfertaActiva.TabIndex = 1;
            this.tpOfertaActiva.Text = "Oferta Activa";
            this.tpOfertaActiva.UseVisualStyleBackColor = true;
            // 
            // dgOfertaActiva
            // 
            this.dgOfertaActiva.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgOfertaActiva.Location = new System.Drawing.Point(6, 35);
            this.dgOfertaActiva.MainView = this.dgvOfer;
            this.dgOfertaActiva.Name = "dgOfertaActiva";
            this.dgOfertaActiva.Size = new System.Drawing.Size(887, 371);
            this.dgOfertaActiva.TabIndex = 1;
            this.dgOfertaActiva.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvOfer,
            this.gridView3});
            // 
            // dgvOfer
            // 
            this.dgvOfer.Appearance.OddRow.BackColor = System.Drawing.Color.LightGray;
            this.dgvOfer.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvOfer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.clmOACod,
            this.clmOANom,
            this.clmOAPvl,
            this.clmOAPorMax,
            this.clmOAPrecio,
            this.clmOACant,
            this.clmOAFecha});
            this.dgvOfer.GridControl = this.dgOfertaActiva;
            this.dgvOfer.Name = "dgvOfer";
            this.dgvOfer.OptionsBehavior.AutoExpandAllGroups = true;
            this.dgvOfer.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.dgvOfer.OptionsMenu.EnableColumnMenu = false;
            this.dgvOfer.OptionsMenu.EnableFooterMenu = false;
            this.dgvOfer.OptionsView.EnableAppearanceOddRow = true;
            this.dgvOfer.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.dgvOfer_RowCellStyle);
            this.dgvOfer.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvOfer_CustomColumnDisplayText);
            // 
            // clmOACod
            // 
            this.clmOACod.Caption = "Código";
            this.clmOACod.FieldName = "clmCodigo";
            this.clmOACod.Name = "clmOACod";
            this.clmOACod.OptionsColumn.AllowEdit = false;
            this.clmOACod.OptionsColumn.AllowSize = false;
            this.clmOACod.OptionsColumn.FixedWidth = true;
            this.clmOACod.OptionsColumn.ReadOnly = true;
            this.clmOACod.Visible = true;
            this.clmOACod.VisibleIndex = 0;
            this.clmOACod.Width = 150;
            // 
            // clmOANom
            // 
            this.clmOANom.Caption = "Nombre";
            this.clmOANom.FieldName = "clmNombre";
            this.clmOANom.Name = "clmOANom";
            this.clmOANom.OptionsColumn.AllowEdit = false;
            this.clmOANom.OptionsColumn.AllowSize = false;
            this.clmOANom.OptionsColumn.FixedWidth = true;
            this.clmOANom.OptionsColumn.ReadOnly = true;
            this.clmOANom.Visible = true;
            this.clmOANom.VisibleIndex = 1;
            this.clmOANom.Width = 459;
            // 
            // clmOAPvl
            // 
            this.clmOAPvl.Caption = "Pvl";
            this.clmOAPvl.DisplayFormat.FormatString = "c2";
            this.clmOAPvl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmOAPvl.FieldName = "clmPvl";
            this.clmOAPvl.GroupFormat.FormatString = "c2";
            this.clmOAPvl.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmOAPvl.Name = "clmOAPvl";
            this.clmOAPvl.OptionsColumn.AllowEdit = false;
            this.clmOAPvl.OptionsColumn.AllowSize = false;
            this.clmOAPvl.OptionsColumn.FixedWidth = true;
            this.clmOAPvl.OptionsColumn.ReadOnly = true;
            this.clmOAPvl.Visible = true;
            this.clmOAPvl.VisibleIndex = 2;
            // 
            // clmOAPorMax
            // 
            this.clmOAPorMax.Caption = "PorMax";
            this.clmOAPorMax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmOAPorMax.FieldName = "clmPorMax";
            this.clmOAPorMax.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmOAPorMax.Name = "clmOAPorMax";
            this.clmOAPorMax.OptionsColumn.AllowEdit = false;
            this.clmOAPorMax.OptionsColumn.AllowSize = false;
            this.clmOAPorMax.OptionsColumn.FixedWidth = true;
            this.clmOAPorMax.OptionsColumn.ReadOnly = true;
            this.clmOAPorMax.Visible = true;
            this.clmOAPorMax.VisibleIndex = 3;
            // 
            // clmOAPrecio
            // 
            this.clmOAPrecio.Caption = "Precio";
            this.clmOAPrecio.DisplayFormat.FormatString = "c2";
            this.clmOAPrecio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmOAPrecio.FieldName = "clmPrecio";
            this.clmOAPrecio.GroupFormat.FormatString = "c2";
            this.clmOAPrecio.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmOAPrecio.Name = "clmOAPrecio";
            this.clmOAPrecio.OptionsColumn.AllowEdit = false;
            this.clmOAPrecio.OptionsColumn.AllowSize = false;
            this.clmOAPrecio.OptionsColumn.FixedWidth = true;
            this.clmOAPrecio.OptionsColumn.ReadOnly = true;
            this.clmOAPrecio.Visible = true;
            this.clmOAPrecio.VisibleIndex = 4;
            // 
            // clmOACant
            // 
            this.clmOACant.Caption = "Cant.";
            this.clmOACant.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmOACant.FieldName = "clmCantidad";
            this.clmOACant.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.clmOACant.Name = "clmOACant";
            this.clmOACant.OptionsColumn.AllowEdit = false;
            this.clmOACant.OptionsColumn.AllowSize = false;
            this.clmOACant.OptionsColumn.FixedWidth = true;
            this.clmOACant.OptionsColumn.ReadOnly = true;
            this.clmOACant.Visible = true;
            this.clmOACant.VisibleIndex = 5;
            this.clmOACant.Width = 60;
            // 
            // clmOAFecha
            // 
            this.clmOAFecha.Caption = "Fecha";
            this.clmOAFecha.DisplayFormat.FormatString = "MM/dd/yyyy HH:mm:ss";
            this.clmOAFecha.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.clmOAFecha.FieldName = "clmFecha";
            this.clmOAFecha.GroupFormat.FormatString = "MM/dd/yyyy HH:mm:ss";
            this.clmOAFecha.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.clmOAFecha.Name = "clmOAFecha";
            this.clmOAFecha.OptionsColumn.AllowEdit = false;
            this.clmOAFecha.OptionsColumn.FixedWidth = true;
            this.clmOAFecha.OptionsColumn.ReadOnly = true;
            this.clmOAFecha.Visible = true;
            this.clmOAFecha.VisibleIndex = 6;
            this.clmOAFecha.Width = 120;
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.dgOfertaActiva;
            this.gridView3.Name = "gridView3";
            // 
            // btnContact
            // 
            this.btnContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContact.Location = new System.Drawing.Point(794, 487);
            this.btnContact.Name = "btnContact";
            this.btnContact.Size = new System.Drawing.Size(121, 23);
            this.btnContact.TabIndex = 3;
            this.btnContact.Text = "Soporte Técnico";
            this.btnContact.UseVisualStyleBackColor = true;
            this.btnContact.Click += new System.EventHandler(this.btnContact_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Location = new System.Drawing.Point(12, 487);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(75, 23);
            this.btnRefrescar.TabIndex = 4;
            this.btnRefrescar.Text = "Refrescar";
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // btnExpOferta
            // 
            this.btnExpOferta.Location = new System.Drawing.Point(6, 6);
            this.btnExpOferta.Name = "btnExpOferta";
            this.btnExpOferta.Size = new System.Drawing.Size(75, 23);
            this.btnExpOferta.TabIndex = 2;
            this.btnExpOferta.Text = "Exp. Oferta";
            this.btnExpOferta.UseVisualStyleBackColor = true;
            this.btnExpOferta.Click += new System.EventHandler(this.btnExpOferta_Click);
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(931, 518);
            this.Controls.Add(this.btnRefrescar);
            this.Controls.Add(this.btnContact);
            this.Controls.Add(this.tcPrincipal);
            this.Controls.Add(this.tsPrincipal);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Farma Necesidades";
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            this.tsPrincipal.ResumeLayout(false);
            this.tsPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgNece)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNece)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tcPrincipal.ResumeLayout(false);
            this.tpNecesidades.ResumeLayout(false);
            this.tpNecesidades.PerformLayout();
            this.tpOfertaActiva.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgOfertaActiva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsPrincipal;
        private System.Windows.Forms.ToolStripButton tsClientes;
        private System.Windows.Forms.ToolStripComboBox cmbCliente;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnConfig;
        private System.Windows.Forms.Button btnExpNece;
        private DevExpress.XtraGrid.GridControl dgNece;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvNece;
        private DevExpress.XtraGrid.Columns.GridColumn clmCodigo;
        private DevExpress.XtraGrid.Columns.GridColumn clmNombre;
        private DevExpress.XtraGrid.Columns.GridColumn clmPvl;
        private DevExpress.XtraGrid.Columns.GridColumn clmPorMax;
        private DevExpress.XtraGrid.Columns.GridColumn clmPrecio;
        private DevExpress.XtraGrid.Columns.GridColumn clmCantidad;
        private DevExpress.XtraGrid.Columns.GridColumn clmOfertar;
        private DevExpress.XtraGrid.Columns.GridColumn clmFecha;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.CheckBox chkSoloOfer;
        private System.Windows.Forms.Button btnImpExcel;
        private System.Windows.Forms.OpenFileDialog fdExcel;
        private System.Windows.Forms.Button btnConfirmar;
        private System.Windows.Forms.Timer tmUpdate;
        private System.Windows.Forms.TabControl tcPrincipal;
        private System.Windows.Forms.TabPage tpNecesidades;
        private System.Windows.Forms.TabPage tpOfertaActiva;
        private DevExpress.XtraGrid.GridControl dgOfertaActiva;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvOfer;
        private DevExpress.XtraGrid.Columns.GridColumn clmOACod;
        private DevExpress.XtraGrid.Columns.GridColumn clmOANom;
        private DevExpress.XtraGrid.Columns.GridColumn clmOACant;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn clmOAPrecio;
        private DevExpress.XtraGrid.Columns.GridColumn clmOAFecha;
        private System.Windows.Forms.Button btnContact;
        private DevExpress.XtraGrid.Columns.GridColumn clmOAPvl;
        private DevExpress.XtraGrid.Columns.GridColumn clmOAPorMax;
        private DevExpress.XtraGrid.Columns.GridColumn clmLaboratorio;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Button btnExpOferta;
    }
}
