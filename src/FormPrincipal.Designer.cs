using System;
using System.ComponentModel;
using System.Windows.Forms;
using _11MenuToggle.Properties;

namespace _11MenuToggle
{
#pragma warning disable IDE1006
    partial class FormPrincipal
    {
        private IContainer components;
        private NotifyIcon iconoBandeja;

        private Button btnMenuNuevo;
        private Button btnMenuClasico;
        private LinkLabel linkLabelActualizacion;
        private PictureBox pbOcultos;
        private Label lblMostrarOcultos;
        private Label lblEstadoOcultos;
        private Label lblPapelera;
        private CheckBox cbOcultos;
        private CheckBox cbExtensiones;
        private CheckBox cbPapelera;
        private GroupBox grupoBandeja;
        private Label lblTrayExtension;
        private Label lblTrayOcultos;
        private Label lblAyudaBandeja;
        private PictureBox pbExtension;
        private Label lblMostrarExtensiones;
        private Label lblEstadoExtensiones;
        private GroupBox grupoExtension;
        private GroupBox grupoOcultos;
        private GroupBox grupoWin11;
        private PictureBox pbExpandirContraer;
        private ToolTip toolTipPrincipal;
        private GroupBox grupoPapelera;
        private Label lblVaciarPapelera;
        private PictureBox pbPapelera;
        private CheckBox cbEjecutarAlInicio;
        private GroupBox grupoSettings;
        private PictureBox pbPayPal;
        private PictureBox pbInstagram;
        private PictureBox pbTitulo;
        private Label lblVersion;
        private PictureBox pbCerrar;
        private PictureBox pbHome;
        private CheckBox cbBordesRedondeados;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPrincipal));
            iconoBandeja = new NotifyIcon(components);
            btnMenuNuevo = new Button();
            btnMenuClasico = new Button();
            linkLabelActualizacion = new LinkLabel();
            lblMostrarOcultos = new Label();
            lblEstadoOcultos = new Label();
            lblPapelera = new Label();
            cbOcultos = new CheckBox();
            cbExtensiones = new CheckBox();
            cbPapelera = new CheckBox();
            grupoBandeja = new GroupBox();
            lblAyudaBandeja = new Label();
            lblTrayExtension = new Label();
            lblTrayOcultos = new Label();
            lblMostrarExtensiones = new Label();
            lblEstadoExtensiones = new Label();
            grupoExtension = new GroupBox();
            pbExtension = new PictureBox();
            grupoOcultos = new GroupBox();
            pbOcultos = new PictureBox();
            grupoWin11 = new GroupBox();
            pbExpandirContraer = new PictureBox();
            toolTipPrincipal = new ToolTip(components);
            grupoPapelera = new GroupBox();
            lblVaciarPapelera = new Label();
            pbPapelera = new PictureBox();
            cbEjecutarAlInicio = new CheckBox();
            grupoSettings = new GroupBox();
            pbHome = new PictureBox();
            cbBordesRedondeados = new CheckBox();
            lblVersion = new Label();
            pbInstagram = new PictureBox();
            pbPayPal = new PictureBox();
            pbTitulo = new PictureBox();
            pbCerrar = new PictureBox();
            pbFENMEVEL = new PictureBox();
            grupoBandeja.SuspendLayout();
            grupoExtension.SuspendLayout();
            ((ISupportInitialize)pbExtension).BeginInit();
            grupoOcultos.SuspendLayout();
            ((ISupportInitialize)pbOcultos).BeginInit();
            grupoWin11.SuspendLayout();
            ((ISupportInitialize)pbExpandirContraer).BeginInit();
            grupoPapelera.SuspendLayout();
            ((ISupportInitialize)pbPapelera).BeginInit();
            grupoSettings.SuspendLayout();
            ((ISupportInitialize)pbHome).BeginInit();
            ((ISupportInitialize)pbInstagram).BeginInit();
            ((ISupportInitialize)pbPayPal).BeginInit();
            ((ISupportInitialize)pbTitulo).BeginInit();
            ((ISupportInitialize)pbCerrar).BeginInit();
            ((ISupportInitialize)pbFENMEVEL).BeginInit();
            SuspendLayout();
            // 
            // iconoBandeja
            // 
            iconoBandeja.Icon = (System.Drawing.Icon)resources.GetObject("iconoBandeja.Icon");
            iconoBandeja.Visible = true;
            iconoBandeja.MouseClick += new MouseEventHandler(Toggle);
            // 
            // btnMenuNuevo
            // 
            btnMenuNuevo.ImeMode = ImeMode.NoControl;
            btnMenuNuevo.Location = new System.Drawing.Point(59, 15);
            btnMenuNuevo.Name = "btnMenuNuevo";
            btnMenuNuevo.Size = new System.Drawing.Size(167, 22);
            btnMenuNuevo.TabIndex = 0;
            btnMenuNuevo.UseVisualStyleBackColor = true;
            btnMenuNuevo.Click += new System.EventHandler(this.Menu11);
            // 
            // btnMenuClasico
            // 
            btnMenuClasico.ImeMode = ImeMode.NoControl;
            btnMenuClasico.Location = new System.Drawing.Point(59, 42);
            btnMenuClasico.Name = "btnMenuClasico";
            btnMenuClasico.Size = new System.Drawing.Size(167, 22);
            btnMenuClasico.TabIndex = 0;
            btnMenuClasico.UseVisualStyleBackColor = true;
            btnMenuClasico.Click += new System.EventHandler(this.MenuClasico);
            // 
            // linkLabelActualizacion
            // 
            linkLabelActualizacion.AutoSize = true;
            linkLabelActualizacion.BackColor = System.Drawing.Color.Transparent;
            linkLabelActualizacion.ImeMode = ImeMode.NoControl;
            linkLabelActualizacion.Location = new System.Drawing.Point(13, 285);
            linkLabelActualizacion.Name = "linkLabelActualizacion";
            linkLabelActualizacion.Size = new System.Drawing.Size(64, 13);
            linkLabelActualizacion.TabIndex = 3;
            linkLabelActualizacion.TabStop = true;
            linkLabelActualizacion.Text = "new version";
            // 
            // lblMostrarOcultos
            // 
            lblMostrarOcultos.BackColor = System.Drawing.Color.Transparent;
            lblMostrarOcultos.ForeColor = System.Drawing.Color.DimGray;
            lblMostrarOcultos.ImeMode = ImeMode.NoControl;
            lblMostrarOcultos.Location = new System.Drawing.Point(17, 10);
            lblMostrarOcultos.Name = "lblMostrarOcultos";
            lblMostrarOcultos.Size = new System.Drawing.Size(200, 13);
            lblMostrarOcultos.TabIndex = 6;
            lblMostrarOcultos.Text = "mostrar ocultos";
            // 
            // lblEstadoOcultos
            // 
            lblEstadoOcultos.BackColor = System.Drawing.Color.Transparent;
            lblEstadoOcultos.ForeColor = System.Drawing.Color.Teal;
            lblEstadoOcultos.ImeMode = ImeMode.NoControl;
            lblEstadoOcultos.Location = new System.Drawing.Point(61, 26);
            lblEstadoOcultos.Name = "lblEstadoOcultos";
            lblEstadoOcultos.Size = new System.Drawing.Size(45, 21);
            lblEstadoOcultos.TabIndex = 8;
            lblEstadoOcultos.Text = "si";
            lblEstadoOcultos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPapelera
            // 
            lblPapelera.BackColor = System.Drawing.Color.Transparent;
            lblPapelera.ForeColor = System.Drawing.Color.DimGray;
            lblPapelera.ImeMode = ImeMode.NoControl;
            lblPapelera.Location = new System.Drawing.Point(26, 113);
            lblPapelera.Name = "lblPapelera";
            lblPapelera.Size = new System.Drawing.Size(200, 13);
            lblPapelera.TabIndex = 14;
            lblPapelera.Text = "vaciar papelera";
            lblPapelera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbOcultos
            // 
            cbOcultos.AutoSize = true;
            cbOcultos.BackColor = System.Drawing.Color.Transparent;
            cbOcultos.ImeMode = ImeMode.NoControl;
            cbOcultos.Location = new System.Drawing.Point(8, 74);
            cbOcultos.Name = "cbOcultos";
            cbOcultos.Size = new System.Drawing.Size(15, 14);
            cbOcultos.TabIndex = 15;
            cbOcultos.UseVisualStyleBackColor = false;
            cbOcultos.CheckedChanged += new EventHandler(CheckOcultos);
            // 
            // cbExtensiones
            // 
            cbExtensiones.AutoSize = true;
            cbExtensiones.BackColor = System.Drawing.Color.Transparent;
            cbExtensiones.ImeMode = ImeMode.NoControl;
            cbExtensiones.Location = new System.Drawing.Point(8, 94);
            cbExtensiones.Name = "cbExtensiones";
            cbExtensiones.Size = new System.Drawing.Size(15, 14);
            cbExtensiones.TabIndex = 16;
            cbExtensiones.UseVisualStyleBackColor = false;
            cbExtensiones.CheckedChanged += new EventHandler(CheckExtensiones);
            // 
            // cbPapelera
            // 
            cbPapelera.AutoSize = true;
            cbPapelera.BackColor = System.Drawing.Color.Transparent;
            cbPapelera.ImeMode = ImeMode.NoControl;
            cbPapelera.Location = new System.Drawing.Point(8, 114);
            cbPapelera.Name = "cbPapelera";
            cbPapelera.Size = new System.Drawing.Size(15, 14);
            cbPapelera.TabIndex = 17;
            cbPapelera.UseVisualStyleBackColor = false;
            cbPapelera.CheckedChanged += new EventHandler(CheckVaciarPapelera);
            // 
            // grupoBandeja
            // 
            grupoBandeja.BackColor = System.Drawing.Color.Transparent;
            grupoBandeja.BackgroundImageLayout = ImageLayout.None;
            grupoBandeja.Controls.Add(lblAyudaBandeja);
            grupoBandeja.Controls.Add(lblTrayExtension);
            grupoBandeja.Controls.Add(cbPapelera);
            grupoBandeja.Controls.Add(lblPapelera);
            grupoBandeja.Controls.Add(lblTrayOcultos);
            grupoBandeja.Controls.Add(cbOcultos);
            grupoBandeja.Controls.Add(cbExtensiones);
            grupoBandeja.ForeColor = System.Drawing.Color.DimGray;
            grupoBandeja.Location = new System.Drawing.Point(325, 12);
            grupoBandeja.Name = "grupoBandeja";
            grupoBandeja.Size = new System.Drawing.Size(290, 139);
            grupoBandeja.TabIndex = 18;
            grupoBandeja.TabStop = false;
            grupoBandeja.Text = "Grupo";
            // 
            // lblAyudaBandeja
            // 
            lblAyudaBandeja.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblAyudaBandeja.Location = new System.Drawing.Point(5, 22);
            lblAyudaBandeja.Name = "lblAyudaBandeja";
            lblAyudaBandeja.Size = new System.Drawing.Size(270, 48);
            lblAyudaBandeja.TabIndex = 21;
            lblAyudaBandeja.Text = "acciones";
            // 
            // lblTrayExtension
            // 
            lblTrayExtension.BackColor = System.Drawing.Color.Transparent;
            lblTrayExtension.ForeColor = System.Drawing.Color.DimGray;
            lblTrayExtension.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTrayExtension.Location = new System.Drawing.Point(26, 94);
            lblTrayExtension.Name = "lblTrayExtension";
            lblTrayExtension.Size = new System.Drawing.Size(200, 13);
            lblTrayExtension.TabIndex = 20;
            lblTrayExtension.Text = "mostrar extensiones";
            // 
            // lblTrayOcultos
            // 
            lblTrayOcultos.BackColor = System.Drawing.Color.Transparent;
            lblTrayOcultos.ForeColor = System.Drawing.Color.DimGray;
            lblTrayOcultos.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTrayOcultos.Location = new System.Drawing.Point(26, 73);
            lblTrayOcultos.Name = "lblTrayOcultos";
            lblTrayOcultos.Size = new System.Drawing.Size(200, 13);
            lblTrayOcultos.TabIndex = 19;
            lblTrayOcultos.Text = "mostrar ocultos";
            // 
            // lblMostrarExtensiones
            // 
            lblMostrarExtensiones.BackColor = System.Drawing.Color.Transparent;
            lblMostrarExtensiones.ForeColor = System.Drawing.Color.DimGray;
            lblMostrarExtensiones.ImeMode = ImeMode.NoControl;
            lblMostrarExtensiones.Location = new System.Drawing.Point(14, 10);
            lblMostrarExtensiones.Name = "lblMostrarExtensiones";
            lblMostrarExtensiones.Size = new System.Drawing.Size(200, 13);
            lblMostrarExtensiones.TabIndex = 7;
            lblMostrarExtensiones.Text = "mostrar extensiones";
            // 
            // lblEstadoExtensiones
            // 
            lblEstadoExtensiones.BackColor = System.Drawing.Color.Transparent;
            lblEstadoExtensiones.ForeColor = System.Drawing.Color.Teal;
            lblEstadoExtensiones.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblEstadoExtensiones.Location = new System.Drawing.Point(61, 26);
            lblEstadoExtensiones.Name = "lblEstadoExtensiones";
            lblEstadoExtensiones.Size = new System.Drawing.Size(45, 21);
            lblEstadoExtensiones.TabIndex = 9;
            lblEstadoExtensiones.Text = "no";
            lblEstadoExtensiones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grupoExtension
            // 
            grupoExtension.BackColor = System.Drawing.Color.Transparent;
            grupoExtension.Controls.Add(lblEstadoExtensiones);
            grupoExtension.Controls.Add(lblMostrarExtensiones);
            grupoExtension.Controls.Add(pbExtension);
            grupoExtension.Location = new System.Drawing.Point(12, 114);
            grupoExtension.Name = "grupoExtension";
            grupoExtension.Size = new System.Drawing.Size(284, 55);
            grupoExtension.TabIndex = 19;
            grupoExtension.TabStop = false;
            // 
            // pbExtension
            // 
            pbExtension.BackColor = System.Drawing.Color.Transparent;
            pbExtension.BackgroundImage = (System.Drawing.Image)resources.GetObject("pbExtension.BackgroundImage");
            pbExtension.BackgroundImageLayout = ImageLayout.Stretch;
            pbExtension.Cursor = Cursors.Hand;
            pbExtension.ImeMode = ImeMode.NoControl;
            pbExtension.Location = new System.Drawing.Point(17, 26);
            pbExtension.Name = "pbExtension";
            pbExtension.Size = new System.Drawing.Size(38, 21);
            pbExtension.TabIndex = 5;
            pbExtension.TabStop = false;
            pbExtension.Click += new EventHandler(ToggleExtensiones);
            // 
            // grupoOcultos
            // 
            grupoOcultos.BackColor = System.Drawing.Color.Transparent;
            grupoOcultos.Controls.Add(lblEstadoOcultos);
            grupoOcultos.Controls.Add(lblMostrarOcultos);
            grupoOcultos.Controls.Add(pbOcultos);
            grupoOcultos.Location = new System.Drawing.Point(12, 51);
            grupoOcultos.Name = "grupoOcultos";
            grupoOcultos.Size = new System.Drawing.Size(284, 55);
            grupoOcultos.TabIndex = 20;
            grupoOcultos.TabStop = false;
            // 
            // pbOcultos
            // 
            pbOcultos.BackColor = System.Drawing.Color.Transparent;
            pbOcultos.BackgroundImage = (System.Drawing.Image)resources.GetObject("pbOcultos.BackgroundImage");
            pbOcultos.BackgroundImageLayout = ImageLayout.Stretch;
            pbOcultos.Cursor = Cursors.Hand;
            pbOcultos.ImeMode = ImeMode.NoControl;
            pbOcultos.Location = new System.Drawing.Point(20, 26);
            pbOcultos.Name = "pbOcultos";
            pbOcultos.Size = new System.Drawing.Size(38, 21);
            pbOcultos.TabIndex = 4;
            pbOcultos.TabStop = false;
            pbOcultos.Click += new EventHandler(ToggleOcultos);
            // 
            // grupoWin11
            // 
            grupoWin11.BackColor = System.Drawing.Color.Transparent;
            grupoWin11.Controls.Add(btnMenuClasico);
            grupoWin11.Controls.Add(btnMenuNuevo);
            grupoWin11.Location = new System.Drawing.Point(325, 150);
            grupoWin11.Name = "grupoWin11";
            grupoWin11.Size = new System.Drawing.Size(290, 83);
            grupoWin11.TabIndex = 22;
            grupoWin11.TabStop = false;
            grupoWin11.Text = "windows 11";
            // 
            // pbExpandirContraer
            // 
            pbExpandirContraer.BackColor = System.Drawing.Color.Transparent;
            pbExpandirContraer.BackgroundImage = Properties.Resources.Expandir;
            pbExpandirContraer.BackgroundImageLayout = ImageLayout.Stretch;
            pbExpandirContraer.Cursor = Cursors.Hand;
            pbExpandirContraer.ImeMode = ImeMode.NoControl;
            pbExpandirContraer.Location = new System.Drawing.Point(248, 15);
            pbExpandirContraer.Name = "pbExpandirContraer";
            pbExpandirContraer.Size = new System.Drawing.Size(25, 25);
            pbExpandirContraer.TabIndex = 23;
            pbExpandirContraer.TabStop = false;
            pbExpandirContraer.Click += new EventHandler(ToggleForm);
            // 
            // grupoPapelera
            // 
            grupoPapelera.BackColor = System.Drawing.Color.Transparent;
            grupoPapelera.Controls.Add(lblVaciarPapelera);
            grupoPapelera.Controls.Add(pbPapelera);
            grupoPapelera.Location = new System.Drawing.Point(12, 178);
            grupoPapelera.Name = "grupoPapelera";
            grupoPapelera.Size = new System.Drawing.Size(284, 55);
            grupoPapelera.TabIndex = 24;
            grupoPapelera.TabStop = false;
            // 
            // lblVaciarPapelera
            // 
            lblVaciarPapelera.BackColor = System.Drawing.Color.Transparent;
            lblVaciarPapelera.ForeColor = System.Drawing.Color.DimGray;
            lblVaciarPapelera.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblVaciarPapelera.Location = new System.Drawing.Point(17, 10);
            lblVaciarPapelera.Name = "lblVaciarPapelera";
            lblVaciarPapelera.Size = new System.Drawing.Size(200, 13);
            lblVaciarPapelera.TabIndex = 6;
            lblVaciarPapelera.Text = "vaciar papelera";
            // 
            // pbPapelera
            // 
            pbPapelera.BackColor = System.Drawing.Color.Transparent;
            pbPapelera.BackgroundImage = Properties.Resources.No;
            pbPapelera.BackgroundImageLayout = ImageLayout.Stretch;
            pbPapelera.Cursor = Cursors.Hand;
            pbPapelera.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            pbPapelera.Location = new System.Drawing.Point(20, 26);
            pbPapelera.Name = "pbPapelera";
            pbPapelera.Size = new System.Drawing.Size(38, 21);
            pbPapelera.TabIndex = 4;
            pbPapelera.TabStop = false;
            pbPapelera.Click += new EventHandler(ToggleVaciarPapelera);
            // 
            // cbEjecutarAlInicio
            // 
            cbEjecutarAlInicio.AutoSize = true;
            cbEjecutarAlInicio.BackColor = System.Drawing.Color.Transparent;
            cbEjecutarAlInicio.Location = new System.Drawing.Point(8, 12);
            cbEjecutarAlInicio.Name = "cbEjecutarAlInicio";
            cbEjecutarAlInicio.Size = new System.Drawing.Size(102, 17);
            cbEjecutarAlInicio.TabIndex = 25;
            cbEjecutarAlInicio.Text = "ejecutar al inicio";
            cbEjecutarAlInicio.UseVisualStyleBackColor = false;
            cbEjecutarAlInicio.CheckedChanged += new EventHandler(EjecutarAlInicio);
            // 
            // grupoSettings
            // 
            grupoSettings.BackColor = System.Drawing.Color.Transparent;
            grupoSettings.Controls.Add(pbHome);
            grupoSettings.Controls.Add(cbBordesRedondeados);
            grupoSettings.Controls.Add(lblVersion);
            grupoSettings.Controls.Add(pbInstagram);
            grupoSettings.Controls.Add(cbEjecutarAlInicio);
            grupoSettings.Controls.Add(pbPayPal);
            grupoSettings.Location = new System.Drawing.Point(325, 232);
            grupoSettings.Name = "grupoSettings";
            grupoSettings.Size = new System.Drawing.Size(290, 92);
            grupoSettings.TabIndex = 26;
            grupoSettings.TabStop = false;
            // 
            // pbHome
            // 
            pbHome.BackColor = System.Drawing.Color.Transparent;
            pbHome.BackgroundImage = Properties.Resources.home;
            pbHome.BackgroundImageLayout = ImageLayout.Stretch;
            pbHome.Cursor = Cursors.Hand;
            pbHome.Location = new System.Drawing.Point(138, 64);
            pbHome.Name = "pbHome";
            pbHome.Size = new System.Drawing.Size(19, 19);
            pbHome.TabIndex = 30;
            pbHome.TabStop = false;
            pbHome.Click += new EventHandler(HomePage);
            // 
            // cbBordesRedondeados
            // 
            cbBordesRedondeados.AutoSize = true;
            cbBordesRedondeados.BackColor = System.Drawing.Color.Transparent;
            cbBordesRedondeados.Location = new System.Drawing.Point(8, 33);
            cbBordesRedondeados.Name = "cbBordesRedondeados";
            cbBordesRedondeados.Size = new System.Drawing.Size(123, 17);
            cbBordesRedondeados.TabIndex = 32;
            cbBordesRedondeados.Text = "bordes redondeados";
            cbBordesRedondeados.UseVisualStyleBackColor = false;
            cbBordesRedondeados.CheckedChanged += new EventHandler(CheckBordesRedondeados);
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.Location = new System.Drawing.Point(10, 68);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(22, 13);
            lblVersion.TabIndex = 28;
            lblVersion.Text = "1.0";
            lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbInstagram
            // 
            pbInstagram.BackgroundImage = Properties.Resources.Instagram;
            pbInstagram.BackgroundImageLayout = ImageLayout.Stretch;
            pbInstagram.Cursor = Cursors.Hand;
            pbInstagram.Location = new System.Drawing.Point(162, 64);
            pbInstagram.Name = "pbInstagram";
            pbInstagram.Size = new System.Drawing.Size(19, 19);
            pbInstagram.TabIndex = 27;
            pbInstagram.TabStop = false;
            pbInstagram.Click += new EventHandler(IrAInstagram);
            // 
            // pbPayPal
            // 
            pbPayPal.BackColor = System.Drawing.Color.Transparent;
            pbPayPal.BackgroundImage = Properties.Resources.Paypal;
            pbPayPal.BackgroundImageLayout = ImageLayout.Zoom;
            pbPayPal.Cursor = Cursors.Hand;
            pbPayPal.Location = new System.Drawing.Point(185, 52);
            pbPayPal.Name = "pbPayPal";
            pbPayPal.Size = new System.Drawing.Size(99, 40);
            pbPayPal.TabIndex = 26;
            pbPayPal.TabStop = false;
            pbPayPal.Click += new EventHandler(IrAPayPal);
            // 
            // pbTitulo
            // 
            pbTitulo.BackColor = System.Drawing.Color.Transparent;
            pbTitulo.BackgroundImage = Properties.Resources.ToggleL;
            pbTitulo.BackgroundImageLayout = ImageLayout.Zoom;
            pbTitulo.ImeMode = ImeMode.NoControl;
            pbTitulo.Location = new System.Drawing.Point(10, 8);
            pbTitulo.Name = "pbTitulo";
            pbTitulo.Size = new System.Drawing.Size(193, 43);
            pbTitulo.TabIndex = 27;
            pbTitulo.TabStop = false;
            pbTitulo.Click += new EventHandler(ClicEnLogo);
            // 
            // pbCerrar
            // 
            pbCerrar.BackColor = System.Drawing.Color.Transparent;
            pbCerrar.BackgroundImage = Properties.Resources.Cerrar2;
            pbCerrar.BackgroundImageLayout = ImageLayout.Zoom;
            pbCerrar.Cursor = Cursors.Hand;
            pbCerrar.Location = new System.Drawing.Point(295, 7);
            pbCerrar.Name = "pbCerrar";
            pbCerrar.Size = new System.Drawing.Size(20, 20);
            pbCerrar.TabIndex = 28;
            pbCerrar.TabStop = false;
            pbCerrar.Click += new EventHandler(Cerrar);
            // 
            // pbFENMEVEL
            // 
            pbFENMEVEL.BackColor = System.Drawing.Color.Transparent;
            pbFENMEVEL.BackgroundImage = Properties.Resources.FENMEVEL;
            pbFENMEVEL.BackgroundImageLayout = ImageLayout.Zoom;
            pbFENMEVEL.Cursor = Cursors.Hand;
            pbFENMEVEL.Location = new System.Drawing.Point(619, 38);
            pbFENMEVEL.Name = "pbFENMEVEL";
            pbFENMEVEL.Size = new System.Drawing.Size(23, 25);
            pbFENMEVEL.TabIndex = 31;
            pbFENMEVEL.TabStop = false;
            pbFENMEVEL.Click += new EventHandler(FenmevelWeb);
            // 
            // FormPrincipal
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            BackgroundImage = Resources.Fondo;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new System.Drawing.Size(640, 348);
            Controls.Add(pbFENMEVEL);
            Controls.Add(pbCerrar);
            Controls.Add(pbTitulo);
            Controls.Add(grupoSettings);
            Controls.Add(grupoPapelera);
            Controls.Add(pbExpandirContraer);
            Controls.Add(grupoWin11);
            Controls.Add(grupoBandeja);
            Controls.Add(linkLabelActualizacion);
            Controls.Add(grupoExtension);
            Controls.Add(grupoOcultos);
            Cursor = Cursors.Default;
            DoubleBuffered = true;
            ForeColor = System.Drawing.Color.Teal;
            FormBorderStyle = FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormPrincipal";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FENMEVEL Software";
            Load += new System.EventHandler(FormularioCargado);
            Shown += new EventHandler(FormularioMostrado);

            grupoBandeja.ResumeLayout(false);
            grupoBandeja.PerformLayout();
            grupoExtension.ResumeLayout(false);
            ((ISupportInitialize)pbExtension).EndInit();
            grupoOcultos.ResumeLayout(false);
            ((ISupportInitialize)pbOcultos).EndInit();
            grupoWin11.ResumeLayout(false);
            ((ISupportInitialize)pbExpandirContraer).EndInit();
            grupoPapelera.ResumeLayout(false);
            ((ISupportInitialize)pbPapelera).EndInit();
            grupoSettings.ResumeLayout(false);
            grupoSettings.PerformLayout();
            ((ISupportInitialize)pbHome).EndInit();
            ((ISupportInitialize)pbInstagram).EndInit();
            ((ISupportInitialize)pbPayPal).EndInit();
            ((ISupportInitialize)pbTitulo).EndInit();
            ((ISupportInitialize)pbCerrar).EndInit();
            ((ISupportInitialize)pbFENMEVEL).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private PictureBox pbFENMEVEL;
    }
#pragma warning restore IDE1006
}
