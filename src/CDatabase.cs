using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Npgsql;

namespace PuntoVenta
{
    /// <summary>
    /// Runs SQL on the PostgreSQL database of the "PuntoVenta" connection string in App.config.
    /// Parameters bind by name (@id); a null dictionary means none. A row comes back as one
    /// element a column, in the SELECT's order, with SQL NULL as null.
    /// </summary>
    static class CDatabase
    {
        private static T Execute<T>(string instruction, Dictionary<string, object> parameters, Func<NpgsqlCommand, T> run)
        {
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["PuntoVenta"].ConnectionString))
            using (var command = new NpgsqlCommand(instruction, connection))
            {
                connection.Open();

                foreach (var parameter in parameters ?? new Dictionary<string, object>())
                {
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                }

                return run(command);
            }
        }

        public static List<dynamic[]> ExecuteQuery(string instruction, Dictionary<string, object> parameters)
        {
            return Execute(instruction, parameters, command =>
            {
                var rows = new List<dynamic[]>();

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new dynamic[reader.FieldCount];

                        for (var i = 0; i < row.Length; i++)
                        {
                            row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        }

                        rows.Add(row);
                    }
                }

                return rows;
            });
        }

        /// <summary>
        /// Returns the first row, or null when there is none.
        /// </summary>
        public static dynamic[] ExecuteOneRowQuery(string instruction, Dictionary<string, object> parameters = null)
        {
            return ExecuteQuery(instruction, parameters).FirstOrDefault();
        }

        /// <summary>
        /// Returns the number of rows affected.
        /// </summary>
        public static int ExecuteNonQuery(string instruction, Dictionary<string, object> parameters)
        {
            return Execute(instruction, parameters, command => command.ExecuteNonQuery());
        }
    }
}
