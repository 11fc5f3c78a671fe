using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PGNucleo;
using BD;
using ComponentFactory.Krypton.Toolkit;

namespace Modulo_ControlPresencia
{
    partial class FGestionNuevoFichajeReal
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
            PGNucleo.GestorClase.CampoFecha campoFecha1 = new PGNucleo.GestorClase.CampoFecha();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGestionNuevoFichajeReal));
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            this.GestorClase = new PGNucleo.GestorClase();
            ((System.ComponentModel.ISupportInitialize)(this.GestorClase)).BeginInit();
            this.SuspendLayout();
            // 
            // GestorClase
            // 
            this.GestorClase.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.GestorClase.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoFecha1, "campoFecha1");
            campoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.FechaMostrarHora;
            campoFecha1.Nombre = "Fecha";
            campoFecha1.Obligatorio = true;
            campoFecha1.SeparacionVertical = 3;
            campoFecha1.Tag = null;
            campoFecha1.ValorInicial = new System.DateTime(2011, 8, 12, 0, 0, 0, 0);
            campoCombo1.DisplayMember = "";
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "TipoIncidencia";
            campoCombo1.SeparacionVertical = 3;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "";
            this.GestorClase.Configuracion.Add(campoFecha1);
            this.GestorClase.Configuracion.Add(campoCombo1);
            resources.ApplyResources(this.GestorClase, "GestorClase");
            this.GestorClase.ImagenCabecera = null;
            this.GestorClase.MostrarCabecera = false;
            this.GestorClase.MostrarColumnaChecks = false;
            this.GestorClase.Name = "GestorClase";
            this.GestorClase.OrigenDatos = null;
            this.GestorClase.SeparacionCabecera = 13;
            this.GestorClase.SeparacionVertical = 3;
            this.GestorClase.SoloLectura = false;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.GestorClase);
            this.Name = "FGestionNuevoFichajeReal";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.GestorClase)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PGNucleo.GestorClase GestorClase;
    }
}
