using Npgsql;
using System.Collections.Generic;
using System.Configuration;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace WelsaRio.Class
{
    /// <summary>
    /// Runs SQL on the app's PostgreSQL database, named by the "WelsaRio" connection string of
    /// the app's configuration.
    /// </summary>
    public class DatabaseConnection
    {
        /// <summary>
        /// Returns each row as a JsonObject of column name to value; SQL NULL becomes a JSON null.
        /// </summary>
        public List<JsonObject> RunSQLWithResults(string pSql)
        {
            List<JsonObject> rows = new List<JsonObject>();
            using (NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["WelsaRio"].ConnectionString))
            {
                connection.Open();
                using (NpgsqlCommand command = new NpgsqlCommand(pSql, connection))
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        JsonObject row = new JsonObject();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : JsonSerializer.SerializeToNode(reader.GetValue(i));
                        }
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }
    }
}
