/*
 * Gives the tests a throwaway PostgreSQL database. xUnit builds one BaseDatosPruebas for the whole
 * "BaseDatos" collection. Its constructor creates the database on the server named in
 * BDDataContext.CadenaConexion, loads the schema and sample data, and repoints CadenaConexion at
 * it. Dispose drops the database once the collection ends. Leer runs scalar queries against
 * whatever CadenaConexion holds.
 */
using System;
using System.IO;
using BD;
using Npgsql;
using Xunit;

namespace Pruebas
{
    [CollectionDefinition("BaseDatos")]
    public class ColeccionBaseDatos : ICollectionFixture<BaseDatosPruebas> { }

    /// <summary>A database of its own for this test run, made from the schema and the sample data, dropped at the end.</summary>
    public class BaseDatosPruebas : IDisposable
    {
        readonly string _Servidor, _Nombre;

        public BaseDatosPruebas()
        {
            // Connects to the maintenance database "postgres", since a database cannot be created
            // or dropped from inside itself; pooling is off so this connection does not stay open.
            _Servidor = new NpgsqlConnectionStringBuilder(BDDataContext.CadenaConexion) { Database = "postgres", Pooling = false }.ConnectionString;
            _Nombre = "presencia_pruebas_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Ejecutar(_Servidor, "CREATE DATABASE " + _Nombre);
            var prueba = new NpgsqlConnectionStringBuilder(_Servidor) { Database = _Nombre }.ConnectionString;
            var carpeta = Path.GetDirectoryName(typeof(BDDataContext).Assembly.Location);
            Ejecutar(prueba, File.ReadAllText(Path.Combine(carpeta, "esquema.sql")) + File.ReadAllText(Path.Combine(carpeta, "datos_ejemplo.sql")));
            BDDataContext.CadenaConexion = prueba;
        }

        public void Dispose()
        {
            // Closes pooled connections to the test database before dropping it; FORCE ends any
            // sessions still open.
            NpgsqlConnection.ClearAllPools();
            Ejecutar(_Servidor, "DROP DATABASE IF EXISTS " + _Nombre + " WITH (FORCE)");
        }

        static object Ejecutar(string conexion, string sql, params object[] valores)
        {
            using (var cn = new NpgsqlConnection(conexion))
            using (var cmd = new NpgsqlCommand(sql, cn))
            {
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("p" + i, valores[i]);
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>A single value read straight from the test database; the values are the parameters @p0, @p1...</summary>
        public static object Leer(string sql, params object[] valores) => Ejecutar(BDDataContext.CadenaConexion, sql, valores);
    }
}
