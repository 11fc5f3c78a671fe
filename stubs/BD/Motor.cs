// Stand-in for the data layer BD (a LINQ-to-SQL data context on SQL Server in the real program), on PostgreSQL
// through Npgsql. It keeps what the module relies on: one object per row within a context, associations kept in step
// with their foreign keys, inserts reached through associations, and SubmitChanges writing inserts, changed columns
// and deletes in one transaction with parameters. Queries run over the rows in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Npgsql;

namespace BD
{
    /// <summary>The key column of an entity; Generada when the database assigns it.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ClaveAttribute : Attribute { public bool Generada { get; set; } = true; }

    /// <summary>An association: the foreign key property (on the child); Inversa on the parent's single reference to its child.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AsociacionAttribute : Attribute
    {
        public AsociacionAttribute(string claveAjena) { ClaveAjena = claveAjena; }
        public string ClaveAjena { get; }
        public bool Inversa { get; set; }
    }

    /// <summary>A public settable property that is not a column.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NoColumnaAttribute : Attribute { }

    enum EstadoEntidad { Nueva, SinCambios, Insertar, Eliminar }

    /// <summary>What the context knows of an entity type: its table, key, columns and associations.</summary>
    class MetaTipo
    {
        static readonly Dictionary<Type, MetaTipo> _Cache = new Dictionary<Type, MetaTipo>();
        public Type Tipo; public string Tabla; public PropertyInfo Clave; public bool ClaveGenerada;
        public List<PropertyInfo> Columnas; public Dictionary<string, PropertyInfo> Propiedades;

        public static MetaTipo De(Type t)
        {
            lock (_Cache)
            {
                if (_Cache.TryGetValue(t, out MetaTipo m)) return m;
                m = new MetaTipo { Tipo = t, Tabla = t.Name.ToLowerInvariant() };
                m.Propiedades = t.GetProperties(BindingFlags.Public | BindingFlags.Instance).GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.First());
                m.Columnas = m.Propiedades.Values.Where(p => p.CanRead && p.CanWrite && EsEscalar(p.PropertyType) && p.GetCustomAttribute<NoColumnaAttribute>() == null).ToList();
                m.Clave = m.Columnas.First(p => p.GetCustomAttribute<ClaveAttribute>() != null);
                m.ClaveGenerada = m.Clave.GetCustomAttribute<ClaveAttribute>().Generada;
                return _Cache[t] = m;
            }
        }
        static bool EsEscalar(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(byte[]) || t == typeof(Binary);
        }
        public AsociacionAttribute Asociacion(string propiedad) => Propiedades[propiedad].GetCustomAttribute<AsociacionAttribute>();

        /// <summary>The child's reference property that points at the parent type through that foreign key.</summary>
        public PropertyInfo ReferenciaA(Type padre, string claveAjena) => Propiedades.Values.FirstOrDefault(p => p.PropertyType == padre
            && p.GetCustomAttribute<AsociacionAttribute>() is AsociacionAttribute a && !a.Inversa && a.ClaveAjena == claveAjena);
    }

    /// <summary>Base of every entity: its tracking state and the associations it holds.</summary>
    public abstract class EntidadBD
    {
        internal BDDataContext Contexto;
        internal EstadoEntidad Estado = EstadoEntidad.Nueva;
        internal Dictionary<string, object> Original;
        internal readonly Dictionary<string, EntidadBD> Referencias = new Dictionary<string, EntidadBD>();
        internal readonly Dictionary<string, IList> Locales = new Dictionary<string, IList>();
        internal MetaTipo Meta => MetaTipo.De(GetType());
        internal object ValorClave => Meta.Clave.GetValue(this);
        internal bool TieneClave => !(ValorClave == null || (Meta.ClaveGenerada && Equals(ValorClave, 0)));

        /// <summary>The entity a reference property points at: the one set on it, or the row its foreign key names.</summary>
        protected T Ref<T>([CallerMemberName] string propiedad = null) where T : EntidadBD
        {
            var fk = Meta.Propiedades[Meta.Asociacion(propiedad).ClaveAjena];
            var valor = fk.GetValue(this);
            if (Referencias.TryGetValue(propiedad, out EntidadBD actual))
            {
                if (actual == null || !actual.TieneClave || Equals(actual.ValorClave, valor) || Contexto == null) return (T)actual;
            }
            if (Contexto == null || valor == null) return null;
            var encontrado = Contexto.Buscar(typeof(T), valor);
            Referencias[propiedad] = encontrado;
            return (T)encontrado;
        }

        /// <summary>Points a reference at another entity, keeping the foreign key and the parent's collection in step.</summary>
        protected void SetRef<T>(T valor, [CallerMemberName] string propiedad = null) where T : EntidadBD
        {
            var anterior = Ref<T>(propiedad);
            var asociacion = Meta.Asociacion(propiedad);
            var fk = Meta.Propiedades[asociacion.ClaveAjena];
            Referencias[propiedad] = valor;
            if (valor == null)
            {
                if (!fk.PropertyType.IsValueType || Nullable.GetUnderlyingType(fk.PropertyType) != null) fk.SetValue(this, null);
            }
            else if (valor.TieneClave) fk.SetValue(this, Convert.ChangeType(valor.ValorClave, Nullable.GetUnderlyingType(fk.PropertyType) ?? fk.PropertyType));
            if (ReferenceEquals(anterior, valor)) return;
            anterior?.ListaLocal(typeof(T), asociacion.ClaveAjena, GetType())?.Remove(this);
            if (valor != null)
            {
                var lista = valor.ListaLocal(typeof(T), asociacion.ClaveAjena, GetType());
                if (lista != null && !lista.Contains(this)) lista.Add(this);
                if (Contexto != null && valor.Contexto == null) Contexto.Adjuntar(valor);
                else if (valor.Contexto != null && Contexto == null) valor.Contexto.Adjuntar(this);
            }
        }

        IList ListaLocal(Type padre, string claveAjena, Type hijo)
        {
            var p = Meta.Propiedades.Values.FirstOrDefault(x => x.GetCustomAttribute<AsociacionAttribute>() is AsociacionAttribute a && a.ClaveAjena == claveAjena
                && (a.Inversa && x.PropertyType == hijo || x.PropertyType.IsGenericType && x.PropertyType.GetGenericArguments()[0] == hijo));
            if (p == null) return null;
            if (!Locales.TryGetValue(p.Name, out IList l)) Locales[p.Name] = l = new List<EntidadBD>();
            return l;
        }

        /// <summary>The children that point at this entity through a foreign key.</summary>
        protected ConjuntoEntidades<T> Set<T>([CallerMemberName] string propiedad = null) where T : EntidadBD
        {
            return new ConjuntoEntidades<T>(this, propiedad, Meta.Asociacion(propiedad).ClaveAjena);
        }

        /// <summary>The single child that points at this entity (a one-to-one association seen from the parent).</summary>
        protected T Hijo<T>([CallerMemberName] string propiedad = null) where T : EntidadBD
        {
            return Set<T>(propiedad).FirstOrDefault();
        }

        protected void SetHijo<T>(T valor, [CallerMemberName] string propiedad = null) where T : EntidadBD
        {
            var conjunto = Set<T>(propiedad);
            foreach (var anterior in conjunto.ToList()) if (!ReferenceEquals(anterior, valor)) conjunto.Remove(anterior);
            if (valor != null && !conjunto.Contains(valor)) conjunto.Add(valor);
        }

        internal IEnumerable<EntidadBD> Alcanzables()
        {
            foreach (var r in Referencias.Values) if (r != null) yield return r;
            foreach (var l in Locales.Values) foreach (EntidadBD e in l) yield return e;
        }
    }

    /// <summary>A parent's collection of children: read from the context's rows, or held locally while the parent is new.</summary>
    public class ConjuntoEntidades<T> : ICollection<T>, IList where T : EntidadBD
    {
        readonly EntidadBD _Padre; readonly string _Propiedad; readonly PropertyInfo _Referencia; readonly PropertyInfo _ClaveAjena;
        internal ConjuntoEntidades(EntidadBD padre, string propiedad, string claveAjena)
        {
            _Padre = padre; _Propiedad = propiedad;
            _Referencia = MetaTipo.De(typeof(T)).ReferenciaA(padre.GetType(), claveAjena);
            _ClaveAjena = MetaTipo.De(typeof(T)).Propiedades[claveAjena];
        }
        List<T> Elementos()
        {
            if (_Padre.Contexto == null)
                return _Padre.Locales.TryGetValue(_Propiedad, out IList l) ? l.Cast<T>().ToList() : new List<T>();
            return _Padre.Contexto.Filas<T>(true).Where(h => _Referencia != null ? ReferenceEquals(_Referencia.GetValue(h), _Padre)
                : (_Padre.TieneClave && Equals(Convert.ToString(_ClaveAjena.GetValue(h)), Convert.ToString(_Padre.ValorClave)))).ToList();
        }
        public void Add(T item)
        {
            if (_Referencia != null) { _Referencia.SetValue(item, _Padre); return; }
            if (_Padre.TieneClave) _ClaveAjena.SetValue(item, _Padre.ValorClave);
            if (_Padre.Contexto != null) _Padre.Contexto.Adjuntar(item);
            else { if (!_Padre.Locales.TryGetValue(_Propiedad, out IList l)) _Padre.Locales[_Propiedad] = l = new List<EntidadBD>(); l.Add(item); }
        }
        public bool Remove(T item)
        {
            if (!Contains(item)) return false;
            if (_Referencia != null) _Referencia.SetValue(item, null);
            if (_Padre.Locales.TryGetValue(_Propiedad, out IList l)) l.Remove(item);
            return true;
        }
        public void AddRange(IEnumerable<T> items) { foreach (var i in items.ToList()) Add(i); }
        public void Clear() { foreach (var i in Elementos()) Remove(i); }
        public bool Contains(T item) => Elementos().Contains(item);
        public void CopyTo(T[] array, int arrayIndex) => Elementos().CopyTo(array, arrayIndex);
        public int Count => Elementos().Count;
        public bool IsReadOnly => false;
        public IEnumerator<T> GetEnumerator() => Elementos().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        int IList.Add(object value) { Add((T)value); return Count - 1; }
        bool IList.Contains(object value) => value is T t && Contains(t);
        int IList.IndexOf(object value) => Elementos().IndexOf(value as T);
        /// <summary>
        /// The index is ignored here and the item is only added. EntitySet in LINQ to SQL inserts
        /// the item at the given index.
        /// </summary>
        void IList.Insert(int index, object value) => Add((T)value);
        void IList.Remove(object value) => Remove((T)value);
        void IList.RemoveAt(int index) => Remove(Elementos()[index]);
        object IList.this[int index] { get => Elementos()[index]; set => throw new NotSupportedException(); }
        bool IList.IsFixedSize => false;
        void ICollection.CopyTo(Array array, int index) => ((ICollection)Elementos()).CopyTo(array, index);
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => this;
    }

    /// <summary>One table of the context: queryable over its rows in memory, with the pending inserts and without the pending deletes.</summary>
    public class Tabla<T> : IQueryable<T>, IOrderedQueryable<T> where T : EntidadBD
    {
        readonly BDDataContext _Contexto;
        internal Tabla(BDDataContext contexto) { _Contexto = contexto; }
        /// <summary>
        /// Queries run as LINQ to Objects over the rows in memory, so any expression is accepted.
        /// LINQ to SQL translates the expression to SQL and throws NotSupportedException for
        /// methods it cannot translate.
        /// </summary>
        IQueryable<T> Consulta => _Contexto.Filas<T>().AsQueryable();
        public Type ElementType => typeof(T);
        public Expression Expression => Consulta.Expression;
        public IQueryProvider Provider => Consulta.Provider;
        public IEnumerator<T> GetEnumerator() => _Contexto.Filas<T>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void InsertOnSubmit(T entidad) => _Contexto.Adjuntar(entidad);
        public void DeleteOnSubmit(T entidad) => _Contexto.Eliminar(entidad);
        public void DeleteAllOnSubmit(IEnumerable<T> entidades) { foreach (var e in entidades.ToList()) DeleteOnSubmit(e); }
    }

    public class ConjuntoCambios
    {
        public IList<object> Inserts { get; internal set; }
        public IList<object> Updates { get; internal set; }
        public IList<object> Deletes { get; internal set; }
    }

    public partial class BDDataContext : IDisposable
    {
        /// <summary>The connection string: the PRESENCIA_CONEXION environment variable, else the database "presencia" on this machine.</summary>
        public static string CadenaConexion = Environment.GetEnvironmentVariable("PRESENCIA_CONEXION")
            ?? "Host=localhost;Username=postgres;Password=postgres;Database=presencia";

        readonly Dictionary<Type, Dictionary<string, EntidadBD>> _Filas = new Dictionary<Type, Dictionary<string, EntidadBD>>();
        readonly List<EntidadBD> _Inserciones = new List<EntidadBD>();
        readonly List<EntidadBD> _Eliminaciones = new List<EntidadBD>();
        /// <summary>New entities deleted before being written: not written, still reached through their associations.</summary>
        readonly List<EntidadBD> _Descartadas = new List<EntidadBD>();

        /// <summary>
        /// LoadOptions is stored and never read in this stub, and it can be set at any time. In
        /// LINQ to SQL it makes associations load eagerly, and setting it after a query has
        /// returned results throws InvalidOperationException.
        /// </summary>
        public DataLoadOptions LoadOptions { get; set; }

        static string Clave(object valor) => Convert.ToString(valor, System.Globalization.CultureInfo.InvariantCulture);

        Dictionary<string, EntidadBD> Cargadas(Type tipo)
        {
            // Each table is read from the database once per context and then kept. Later queries
            // never see rows that others add or change afterwards. In LINQ to SQL each query goes
            // to the database, so rows added since then appear, though tracked objects keep their
            // values.
            if (_Filas.TryGetValue(tipo, out var mapa)) return mapa;
            mapa = _Filas[tipo] = new Dictionary<string, EntidadBD>();
            var meta = MetaTipo.De(tipo);
            using (var cn = new NpgsqlConnection(CadenaConexion))
            {
                cn.Open();
                using (var cmd = new NpgsqlCommand("SELECT * FROM " + meta.Tabla, cn))
                using (var r = cmd.ExecuteReader())
                {
                    var columnas = Enumerable.Range(0, r.FieldCount).ToDictionary(i => r.GetName(i), i => i, StringComparer.OrdinalIgnoreCase);
                    while (r.Read())
                    {
                        var e = (EntidadBD)Activator.CreateInstance(tipo);
                        foreach (var p in meta.Columnas)
                            if (columnas.TryGetValue(p.Name, out int i)) p.SetValue(e, DesdeBD(r.IsDBNull(i) ? null : r.GetValue(i), p.PropertyType));
                        e.Contexto = this; e.Estado = EstadoEntidad.SinCambios; e.Original = Instantanea(e);
                        mapa[Clave(e.ValorClave)] = e;
                    }
                }
            }
            return mapa;
        }

        static object DesdeBD(object v, Type t)
        {
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (v == null) return null;
            if (u == typeof(Binary)) return new Binary((byte[])v);
            if (u.IsInstanceOfType(v)) return v;
            return Convert.ChangeType(v, u);
        }
        static object HaciaBD(object v) => v == null ? DBNull.Value : v is Binary b ? b.ToArray() : v;

        static Dictionary<string, object> Instantanea(EntidadBD e) => e.Meta.Columnas.ToDictionary(p => p.Name, p => p.GetValue(e));

        /// <summary>The rows of a table as this context sees them; an association also sees those deleted, as in LINQ to SQL.</summary>
        internal List<T> Filas<T>(bool conEliminadas = false) where T : EntidadBD
        {
            // Here a table query includes pending inserts and leaves out pending deletes. In LINQ
            // to SQL a table query reads the database, so it returns no unsubmitted inserts and
            // still returns rows whose delete is not yet submitted.
            return Cargadas(typeof(T)).Values.Where(e => conEliminadas || e.Estado != EstadoEntidad.Eliminar).Concat(_Inserciones)
                .Concat(_Descartadas.Where(e => conEliminadas)).Where(e => e.GetType() == typeof(T)).Cast<T>().ToList();
        }

        internal EntidadBD Buscar(Type tipo, object clave)
        {
            if (Cargadas(tipo).TryGetValue(Clave(clave), out EntidadBD e)) return e;
            return _Inserciones.FirstOrDefault(x => x.GetType() == tipo && x.TieneClave && Clave(x.ValorClave) == Clave(clave));
        }

        /// <summary>Tracks a new entity for insertion, with every new entity it reaches through its associations.</summary>
        internal void Adjuntar(EntidadBD e)
        {
            if (e.Contexto == this) { if (_Descartadas.Remove(e)) { e.Estado = EstadoEntidad.Insertar; _Inserciones.Add(e); } return; }
            if (e.Contexto != null) throw new InvalidOperationException("La entidad pertenece a otro contexto.");
            e.Contexto = this; e.Estado = EstadoEntidad.Insertar;
            _Inserciones.Add(e);
            foreach (var otra in e.Alcanzables().ToList()) if (otra.Contexto == null) Adjuntar(otra);
            e.Locales.Clear();
        }

        internal void Eliminar(EntidadBD e)
        {
            if (e.Estado == EstadoEntidad.Insertar) { _Inserciones.Remove(e); e.Estado = EstadoEntidad.Eliminar; _Descartadas.Add(e); return; }
            // An entity that is not attached to this context is silently ignored here. In LINQ to
            // SQL, DeleteOnSubmit throws InvalidOperationException for an entity that has not been
            // attached.
            if (e.Contexto != this) return;
            if (e.Estado == EstadoEntidad.SinCambios) { e.Estado = EstadoEntidad.Eliminar; _Eliminaciones.Add(e); }
        }

        public bool IsAttached(object entidad) => entidad is EntidadBD e && e.Contexto == this;

        /// <summary>Copies each reference's key into its foreign key, as LINQ to SQL does before writing.</summary>
        void SincronizarClaves(EntidadBD e)
        {
            foreach (var r in e.Referencias)
            {
                if (r.Value == null || !r.Value.TieneClave) continue;
                var a = e.Meta.Asociacion(r.Key);
                if (a.Inversa) continue;
                var fk = e.Meta.Propiedades[a.ClaveAjena];
                fk.SetValue(e, Convert.ChangeType(r.Value.ValorClave, Nullable.GetUnderlyingType(fk.PropertyType) ?? fk.PropertyType));
            }
        }

        List<EntidadBD> Modificadas()
        {
            var lista = new List<EntidadBD>();
            foreach (var e in _Filas.Values.SelectMany(m => m.Values).Where(x => x.Estado == EstadoEntidad.SinCambios))
            {
                SincronizarClaves(e);
                if (e.Meta.Columnas.Any(p => !Equals(p.GetValue(e), e.Original[p.Name]))) lista.Add(e);
            }
            return lista;
        }

        public ConjuntoCambios GetChangeSet() => new ConjuntoCambios
        {
            Inserts = _Inserciones.Cast<object>().ToList(),
            Updates = Modificadas().Cast<object>().ToList(),
            Deletes = _Eliminaciones.Cast<object>().ToList()
        };

        /// <summary>Writes the inserts (parents first, generated keys handed to children), the changed columns and the deletes in one transaction.</summary>
        public void SubmitChanges()
        {
            using (var cn = new NpgsqlConnection(CadenaConexion))
            {
                cn.Open();
                using (var tx = cn.BeginTransaction())
                {
                    var pendientes = _Inserciones.ToList();
                    var insertadas = new List<EntidadBD>();
                    while (pendientes.Count > 0)
                    {
                        var lista = pendientes.Where(e => e.Referencias.Values.All(r => r == null || !pendientes.Contains(r) || ReferenceEquals(r, e))).ToList();
                        if (lista.Count == 0) lista = pendientes.Take(1).ToList();
                        foreach (var e in lista) { Insertar(cn, e); pendientes.Remove(e); insertadas.Add(e); }
                    }
                    var modificadas = Modificadas();
                    foreach (var e in modificadas) Actualizar(cn, e);
                    foreach (var e in _Eliminaciones) Ejecutar(cn, "DELETE FROM " + e.Meta.Tabla + " WHERE " + e.Meta.Clave.Name + " = @k", ("k", e.ValorClave));
                    tx.Commit();
                    foreach (var e in insertadas.Concat(modificadas)) { e.Estado = EstadoEntidad.SinCambios; e.Original = Instantanea(e); Cargadas(e.GetType())[Clave(e.ValorClave)] = e; }
                    foreach (var e in _Eliminaciones) Cargadas(e.GetType()).Remove(Clave(e.ValorClave));
                    foreach (var e in _Eliminaciones.Concat(_Descartadas)) { e.Contexto = null; e.Estado = EstadoEntidad.Nueva; }
                    _Inserciones.Clear(); _Eliminaciones.Clear(); _Descartadas.Clear();
                }
            }
        }

        void Insertar(NpgsqlConnection cn, EntidadBD e)
        {
            SincronizarClaves(e);
            var meta = e.Meta;
            var columnas = meta.Columnas.Where(p => !(meta.ClaveGenerada && p == meta.Clave && !e.TieneClave)).ToList();
            var sql = "INSERT INTO " + meta.Tabla + " (" + string.Join(", ", columnas.Select(p => p.Name)) + ") VALUES ("
                + string.Join(", ", columnas.Select((p, i) => "@p" + i)) + ") RETURNING " + meta.Clave.Name;
            var clave = Ejecutar(cn, sql, columnas.Select((p, i) => ("p" + i, p.GetValue(e))).ToArray());
            meta.Clave.SetValue(e, DesdeBD(clave, meta.Clave.PropertyType));
        }

        void Actualizar(NpgsqlConnection cn, EntidadBD e)
        {
            var cambios = e.Meta.Columnas.Where(p => !Equals(p.GetValue(e), e.Original[p.Name])).ToList();
            // The WHERE clause matches only the original key, and neither statement's affected row
            // count is checked. LINQ to SQL by default also compares the original column values
            // and throws ChangeConflictException when an update or delete matches no row.
            var sql = "UPDATE " + e.Meta.Tabla + " SET " + string.Join(", ", cambios.Select((p, i) => p.Name + " = @p" + i)) + " WHERE " + e.Meta.Clave.Name + " = @k";
            Ejecutar(cn, sql, cambios.Select((p, i) => ("p" + i, p.GetValue(e))).Append(("k", e.Original[e.Meta.Clave.Name])).ToArray());
        }

        static object Ejecutar(NpgsqlConnection cn, string sql, params (string, object)[] parametros)
        {
            using (var cmd = new NpgsqlCommand(sql, cn))
            {
                foreach (var (nombre, valor) in parametros) cmd.Parameters.AddWithValue(nombre, HaciaBD(valor));
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Dispose does nothing in this stub, and the context stays usable afterwards. LINQ to
        /// SQL's DataContext throws ObjectDisposedException when it is used after Dispose.
        /// </summary>
        public void Dispose() { }
    }
}
