// Stand-in for the host framework PGNucleo: the module, section, report-view and action bases the host reads, the
// client container, the session and the licence. The licence stand-in always refuses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using BD;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    public abstract class PGModulo
    {
        public abstract int ID { get; }
        public abstract string Nombre { get; }
        public virtual string NombreFicheroManual => "";
        public virtual string Descripcion => "";
        public virtual Image Imagen => null;
        public virtual int Posicion => 0;
        public virtual int IDSeccion => 0;
        public virtual bool RequiereLicencia => false;
        protected virtual List<PGApartado> ListaApartados => new List<PGApartado>();
        protected virtual List<PGVistaInforme> ListaVistasInforme => new List<PGVistaInforme>();

        /// <summary>The module's sections as the host shows them, in Posicion order.</summary>
        public List<PGApartado> Apartados => ListaApartados.OrderBy(a => a.Posicion).ToList();
        public List<PGVistaInforme> VistasInforme => ListaVistasInforme;

        /// <summary>The module's actions for a host section: its non-abstract PGAccionApartado classes with that IDApartado.</summary>
        public List<PGAccionApartado> AccionesApartado(int idApartado, PGIContenedorCliente contenedor)
        {
            return GetType().Assembly.GetTypes()
                .Where(t => typeof(PGAccionApartado).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => { var a = (PGAccionApartado)Activator.CreateInstance(t); a.ContenedorCliente = contenedor; return a; })
                .Where(a => a.IDApartado == idApartado)
                .OrderBy(a => a.Grupo).ThenBy(a => a.Posicion).ToList();
        }
    }

    public class PGApartado
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int Posicion { get; set; }
        public Image Imagen { get; set; }
        public Type ClaseFormulario { get; set; }
    }

    public class PGVistaInforme
    {
        public PGConfigBuscador ConfigBuscador { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int ID { get; set; }
    }

    public abstract class PGAccionApartado
    {
        public abstract int IDApartado { get; }
        public abstract string Grupo { get; }
        public abstract string Nombre { get; }
        public virtual string Descripcion => Nombre;
        public virtual int Posicion => 0;
        public virtual Image Imagen => null;
        public virtual bool RequiereIDEntidad => true;
        public virtual bool ModificaDatos => true;
        public abstract void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana);

        public PGIContenedorCliente ContenedorCliente { get; set; }
        public Size TamañoImagenPorDefecto => new Size(32, 32);
        /// <summary>The IDs of the host's current result list.</summary>
        public List<int> IdentificadoresResultado { get; set; } = new List<int>();
    }

    public enum PGTipoIcono { Anadir, Editar, Eliminar, Calendario, Historico, Derecha_Inferior }

    /// <summary>What the host offers the module's windows and actions.</summary>
    public interface PGIContenedorCliente
    {
        Image CrearIconoCompuesto(Image imagenBase, PGTipoIcono icono, Size tamano);
        Image CrearIconoCompuesto(Type claseEntidad, PGTipoIcono icono, Size tamano);
        Type ClaseDeEntidad(string nombreClase);
        void AbrirVentanaEntidad(Type claseEntidad, int id);
        List<int> BuscarElementosModal(PGConfigBuscador configuracion);
        void ComenzarProgresoAccion(string texto);
        void ActualizarProgresoAccion(int porcentaje, string texto);
        void FinalizarProgresoAccion();
        void ActualizarBarraHerramientas();
        PGSesion Sesion { get; }
        PGLicencia Licencia { get; }
    }

    /// <summary>Licence tiers: the limit of users of a module, or one of these two marks.</summary>
    public class PGLicencia
    {
        public const int TramoSinLimite = -1;
        public const int TramoSinElementos = 0;

        /// <summary>No licence server is asked here: every module gets the tier with no elements.</summary>
        public int GetLimiteUsuariosModulo(int idModulo) => TramoSinElementos;
    }

    public class PGSesion
    {
        /// <summary>The user who opened the session; -1 is the administrator.</summary>
        public int IDUsuario { get; set; } = -1;
    }
}

namespace PGNucleo.PGFContenedorCliente
{
    /// <summary>The host's client container as the module reaches it statically (using PGNucleo.PGFContenedorCliente).</summary>
    public static class IContenedorCliente
    {
        public static PGLicencia Licencia { get; } = new PGLicencia();
        public static PGSesion Sesion { get; } = new PGSesion();
    }
}

namespace PGFContenedorCliente
{
    /// <summary>The same container by its qualified name, PGFContenedorCliente.IContenedorCliente, from any namespace.</summary>
    public static class IContenedorCliente
    {
        public static PGNucleo.PGLicencia Licencia => PGNucleo.PGFContenedorCliente.IContenedorCliente.Licencia;
        public static PGNucleo.PGSesion Sesion => PGNucleo.PGFContenedorCliente.IContenedorCliente.Sesion;
    }
}
