/*
 * Static SQL Server helpers, each opening its own connection from ConnectionSettings. ExecQuery
 * fills a DataTable, with optional parameters. ExecuteScalar returns the first value, or null on
 * any error. ExecuteNonQuery wraps a script in layers before running it: padding, an optional
 * named transaction, the trigger wrapper chosen by Kind, then a try/catch that rolls back and
 * raises the error again. The public builders append further statements to such a script.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenneVan.Models.Enums;

namespace ZenneVan.Helper.ConstantQuery
{
    public class ConstantQuery : ConnectionSettings
    {
        /// <summary>
        /// The adapter fills the table on the connection that is already open, and the using block
        /// closes it.
        /// </summary>
        protected static DataTable ExecQuery(string Query, List<SqlParameter> Parameters = null)
        {
            DataTable ShowCommand = new DataTable();
            using (SqlConnection con = new SqlConnection())
            {
                con.ConnectionString = ConnectionSettings.ReturnConnectionString();
                con.Open();

                SqlCommand command = new SqlCommand();
                command.Connection = con;
                command.CommandText = Query;
                // Zero means the command waits with no time limit; the other two helpers do the
                // same.
                command.CommandTimeout = 0;
                if (Parameters != null)
                    command.Parameters.AddRange(Parameters.ToArray());

                SqlDataAdapter da = new SqlDataAdapter(command);
                da.Fill(ShowCommand);
            }

            return ShowCommand;
        }
        protected static object ExecuteScalar(string Query)
        {
            using (SqlConnection con = new SqlConnection())
            {
                try
                {
                    con.ConnectionString = ConnectionSettings.ReturnConnectionString();
                    con.Open();

                    SqlCommand command = new SqlCommand();
                    command.Connection = con;
                    command.CommandText = Query;
                    command.CommandTimeout = 0;

                    return command.ExecuteScalar();
                }
                catch (Exception)
                {
                    // Connection and query errors come back as null, just as a query with no rows
                    // does.
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns true only when the batch ran; any SQL error, including the one the catch block
        /// raises again, reaches the caller as an exception. TransactionName is pasted into the
        /// script text, so it must be a valid transaction name when WithTransaction is set.
        /// </summary>
        protected static bool ExecuteNonQuery(string BaseQuery ,string TransactionName , int Kind = 0, bool WithTransaction = true)
        {
            using (SqlConnection con = new SqlConnection())
            {
                try
                {

                    BaseQuery = "\r\n\r\n" + BaseQuery + "\r\n\r\n";

                    // The order of wrapping gives the final shape: begin try, disable trigger,
                    // begin transaction, query, commit, enable trigger, end try, then the catch.
                    BaseQuery = MakingBaseQuery(BaseQuery, TransactionName, WithTransaction);

                    BaseQuery = CustomizeQuery( BaseQuery , Kind );

                    if (WithTransaction)
                    {
                        // On an error inside the try, the catch rolls back the named transaction
                        // and raises the original message, severity and state again.
                        BaseQuery = "\r\nbegin try\r\n" + BaseQuery;

                        BaseQuery = BaseQuery +
                                    "\r\nend try\r\nbegin catch\r\nROLLBACK TRANSACTION " + TransactionName + "\r\ndeclare @ErrorMessage nvarchar(500)= ERROR_MESSAGE();\r\ndeclare @ErrorSeverity nvarchar(500)= ERROR_SEVERITY();\r\ndeclare @ErrorState nvarchar(500)= ERROR_STATE();\r\n RAISERROR (@ErrorMessage, -- Message text.\r\n               @ErrorSeverity, -- Severity.\r\n               @ErrorState -- State.\r\n               );\r\nend catch";
                    }

                    con.ConnectionString = ConnectionSettings.ReturnConnectionString();
                    con.Open();

                    SqlCommand command = new SqlCommand();
                    command.Connection = con;
                    command.CommandText = BaseQuery;
                    command.CommandTimeout = 0;

                    command.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Each Kind wrapper disables one named trigger before the script and enables it after, so
        /// the script's changes to that table do not fire it. Any other Kind leaves the script
        /// unchanged.
        /// </summary>
        private static string CustomizeQuery(string BaseQuery, int Kind)
        {
            if (Kind == (int)QueryKindEnum.SetTrrigerForCustomer)
            {
                BaseQuery = "\r\n;disable TRIGGER [dbo].[set_tasvieh] ON [dbo].[CUSTOMERS] ;\r\n" + BaseQuery;
                BaseQuery = BaseQuery + "\r\n;Enable TRIGGER [dbo].[set_tasvieh] ON [dbo].[CUSTOMERS] ;\r\n";
            }

            if (Kind == (int)QueryKindEnum.SetTrrigerForKaAct)
            {
                BaseQuery = "\r\n;disable TRIGGER [dbo].[ka_Ghno_HactID] ON [dbo].[ka_act]  ;\r\n" + BaseQuery;
                BaseQuery = BaseQuery + "\r\n;Enable TRIGGER [dbo].[ka_Ghno_HactID] ON [dbo].[ka_act]  ;\r\n";
            }

            return BaseQuery;
        } 

        /// <summary>
        /// Surrounds the script with the begin and commit of one named transaction; with
        /// WithTransaction false the script passes through unchanged.
        /// </summary>
        private static string MakingBaseQuery(string BaseQuery, string TransactionName, bool WithTransaction = true)
        {
            BaseQuery = WithTransaction
                ? BeginTransaction(TransactionName) + BaseQuery
                : BaseQuery;

            BaseQuery = BaseQuery + (WithTransaction
                ? CommitTransaction(TransactionName)
                : string.Empty);
            return BaseQuery;
        }
        private static string BeginTransaction(string Name)
        {
            return "\r\n;begin transaction " + Name + ";\r\n";
        }
        private static string CommitTransaction(string Name)
        {
            return "\r\n;commit transaction " + Name + ";\r\n";
        }

        /// <summary>
        /// Appends a statement that inserts a zero-quantity inventory_anbars row with an empty name
        /// only when no row exists for this shka and rdf_anbars pair.
        /// </summary>
        public static string AddToInventoryAnbars(string BaseQuery, int shka , int RdfAnbar) // If it is not exist
        {
            BaseQuery = BaseQuery + "\r\n" + string.Format("if((select count(*) from inventory_anbars where shka = {0} and rdf_anbars = {1}) = 0)\r\nbegin\r\ninsert into inventory_anbars([rdf_anbars], [shka], [mojkavah], [mojkajoz], [name], [tedbastebandi])\r\nvalues({2}, {3}, 0, 0, '', 0)\r\nend", shka, RdfAnbar, RdfAnbar, shka) + "\r\n";
            return BaseQuery;
        }

        /// <summary>
        /// Appends two updates for one shka, first on inventory and then on inventory_anbars joined
        /// to inventory for mohvah. Each splits the total mojkavah * mohvah + mojkajoz into a whole
        /// part and a remainder. Example: mohvah 12, mojkavah 2, mojkajoz 30 gives a total of 54,
        /// so mojkavah becomes 4 and mojkajoz 6. When mohvah is 1, the two values are summed into
        /// mojkavah and mojkajoz becomes 0. Shka and RdfAnbar are pasted into the text as they are.
        /// </summary>
        public static string FixInventoryAndInventoryAnbars(string BaseQuery, string Shka, string RdfAnbar)
        {
            BaseQuery = BaseQuery + "\r\nupdate inventory set \r\nmojkavah = (case mohvah when 1 then (mojkavah + mojkajoz) else \r\ncase when ((mojkavah * mohvah) + mojkajoz) >=0 then (cast(floor(((mojkavah * mohvah) + mojkajoz) / (mohvah)) as decimal(18,3)))  else (cast(-floor(abs(((mojkavah * mohvah) + mojkajoz) / (mohvah))) as decimal(18,3))) end\r\nend) , \r\nmojkajoz = (case mohvah when 1 then 0 else (((mojkavah * mohvah) + mojkajoz)%mohvah) end) \r\nwhere shka = " + Shka + "\r\n";
            BaseQuery = BaseQuery + "\r\nUPDATE IA \r\nset \r\nmojkavah = (case I.mohvah when 1 then (IA.mojkavah + IA.mojkajoz) else \r\ncase when ((IA.mojkavah * I.mohvah) + IA.mojkajoz) >=0 then (cast(floor(((IA.mojkavah * I.mohvah) + IA.mojkajoz) / (I.mohvah)) as decimal(18,3)))  else (cast(-floor(abs(((IA.mojkavah * I.mohvah) + IA.mojkajoz) / (I.mohvah))) as decimal(18,3))) end\r\nend) , \r\nmojkajoz = (case I.mohvah when 1 then 0 else (((IA.mojkavah * I.mohvah) + IA.mojkajoz)%I.mohvah) end) \r\nFROM inventory_anbars AS IA\r\nINNER JOIN inventory AS I \r\n       ON IA.shka = i.shka  \r\nWHERE IA.shka = " + Shka + " and IA.rdf_anbars = " + RdfAnbar + "\r\n";
            
            return BaseQuery;
        }
    }
}
