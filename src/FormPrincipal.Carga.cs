/*
 * Builds the main form and wires its startup. Load (FormularioCargado) fires before Shown
 * (FormularioMostrado). Load sets the width, hooks closing and dragging, shows the startup balloon
 * and applies colors, texts and tooltips. Shown then hides the form if configured, starts the
 * update check, loads the configuration and copies it into the controls, builds the tray menu and
 * clips the corners.
 */
using System;
using System.Windows.Forms;

namespace _11MenuToggle
{
#pragma warning disable IDE1006
    public partial class FormPrincipal : Form
    {
        public FormPrincipal() => InitializeComponent();

        /// <summary>
        /// Adds a class-style bit to the window class, which is read when the window handle is
        /// created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x20000;
                return cp;
            }
        }

        /// <summary>
        /// The configuration must be loaded before ActualizarEstadosComponentes copies it into the
        /// check boxes. BordesRedondeados runs last, so it reads the final setting and size.
        /// BuscarActualizaciones is async void and returns at its first await, so startup does not
        /// wait for the check.
        /// </summary>
        private void FormularioMostrado(object sender, EventArgs e)
        {
            MinimizarAlInicio();
            BuscarActualizaciones(linkLabelActualizacion);
            CargarConfiguracion();
            ActualizarEstadosComponentes();
            CreaMenuTray();
            BuscarPush();
            BordesRedondeados();
        }

        private void BuscarPush() => Config.BuscarPush();

        private void CargarConfiguracion()
        {
            Config.IniciarLog();
            Config.CargarConfiguracion();
        }

        private void FormularioCargado(object sender, EventArgs e)
        {
            Width = Config.AnchoForm;
            FormClosing += new FormClosingEventHandler(CerrarAplicacion);
            // Child controls receive their own mouse events, so the form and each group box are
            // hooked to ArrastrarVentana. This lets the window be dragged from any of them.
            MouseDown += ArrastrarVentana;

            pbTitulo.MouseDown += ArrastrarVentana;
            grupoOcultos.MouseDown += ArrastrarVentana;
            grupoExtension.MouseDown += ArrastrarVentana;
            grupoPapelera.MouseDown += ArrastrarVentana;
            grupoWin11.MouseDown += ArrastrarVentana;
            grupoSettings.MouseDown += ArrastrarVentana;
            grupoBandeja.MouseDown += ArrastrarVentana;

            linkLabelActualizacion.LinkClicked += AbrirPaginaWeb;
            // The update link stays hidden until BuscarActualizaciones reports an update.
            linkLabelActualizacion.Visible = false;
            MostrarNotificacionInicio();

            Text = Textos.Programa_Titulo + " " + Config.VersionComercial();

            // Tema de colores
            var fuente = System.Drawing.Color.FromArgb(44, 44, 44);
            // Overrides the designer's DimGray on these controls with one dark gray.
            lblMostrarExtensiones.ForeColor = fuente;
            lblMostrarOcultos.ForeColor = fuente;
            lblPapelera.ForeColor = fuente;
            lblTrayExtension.ForeColor = fuente;
            lblTrayOcultos.ForeColor = fuente;
            lblAyudaBandeja.ForeColor = fuente;
            grupoBandeja.ForeColor = fuente;
            grupoWin11.ForeColor = fuente;
            btnMenuClasico.ForeColor = fuente;
            btnMenuNuevo.ForeColor = fuente;
            lblVaciarPapelera.ForeColor = fuente;
            cbEjecutarAlInicio.ForeColor = fuente;
            lblVersion.ForeColor = fuente;
            cbBordesRedondeados.ForeColor = fuente;

            // Replaces the designer texts with the strings from Textos. Both tray labels reuse the
            // main labels' strings.
            lblMostrarExtensiones.Text = Textos.Programa_MostrarExtension;
            lblMostrarOcultos.Text = Textos.Programa_MostrarOcultos;
            lblPapelera.Text = Textos.Programa_Papelera;
            lblTrayExtension.Text = Textos.Programa_MostrarExtension;
            lblTrayOcultos.Text = Textos.Programa_MostrarOcultos;
            lblAyudaBandeja.Text = Textos.Programa_ToggleBandeja;
            grupoBandeja.Text = Textos.Programa_Grupo;
            grupoWin11.Text = Textos.Programa_Windows11;
            btnMenuClasico.Text = Textos.Programa_MenuClasico;
            btnMenuNuevo.Text = Textos.Programa_MenuNuevo;
            lblVaciarPapelera.Text = Textos.Programa_Papelera;
            cbEjecutarAlInicio.Text = Textos.Programa_EjecutarAlInicio;
            lblVersion.Text = "v" + Config.VersionComercial();
            cbBordesRedondeados.Text = Textos.Programa_BordesRedondeados;

            // Uses the same width test as ToggleForm, so the tooltip matches whether the form is
            // wider than AnchoForm.
            toolTipPrincipal.SetToolTip(pbExpandirContraer, Width > Config.AnchoForm ? Textos.Tooltip_Contraer : Textos.Tooltip_Expandir);
            toolTipPrincipal.SetToolTip(pbTitulo, Textos.Programa_Titulo + " " + Config.VersionComercial());
            toolTipPrincipal.SetToolTip(pbInstagram, Textos.Tooltip_IgFENMEVEL);
            toolTipPrincipal.SetToolTip(pbFENMEVEL, Textos.Tooltip_WebFENMEVEL);
            toolTipPrincipal.SetToolTip(pbPayPal, Textos.Tooltip_Paypal);
            toolTipPrincipal.SetToolTip(pbCerrar, Textos.Tooltip_Minimizar);
            toolTipPrincipal.SetToolTip(pbHome, Textos.Tooltip_Home);
        }
    }
#pragma warning restore IDE1006
}
