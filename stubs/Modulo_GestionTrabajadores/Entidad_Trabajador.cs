// Stand-in for the workers module Modulo_GestionTrabajadores: the worker entity the module opens by person ID.
using System;
using System.Linq;
using BD;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;

namespace Modulo_GestionTrabajadores
{
    public class Entidad_Trabajador : PGEntidadBD
    {
        public TRA_Trabajador TrabajadorActual { get; private set; }

        /// <summary>Loads the worker with that person ID.</summary>
        public void Cargar(int? id)
        {
            TrabajadorActual = DC.TRA_Trabajadors.FirstOrDefault(t => t.IDPersona == id);
            if (TrabajadorActual == null) throw new PGExcepcion_ElementoNoEncontrado();
        }
        public override void CargarBD(int id) => Cargar(id);
        public override void NuevoBD() => throw new NotSupportedException("Los trabajadores se crean en el módulo de trabajadores.");
        public override int? ID => TrabajadorActual?.IDPersona;
        public override PGConfigBuscador ConfiguracionBuscador => PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorTrabajadores();
        public override bool Eliminar(int id) => false;
        public override void GuardarBD() => DC.SubmitChanges();
        public override void Validar() { }
        public override string NombreTipo => "Trabajador";
        public override string NombreElemento => TrabajadorActual?.NombreCompleto;
    }
}

namespace Modulo_GestionTrabajadores.Extension { class _Espacio { } }
