// Stand-in for SQL Server Compact 3.5, which LINQ to SQL opens for a Data Source ending in .sdf:
// it hands every call to Mono.Data.Sqlite on that file.
using System.Data.Common;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public abstract class SqlCeConnection : DbConnection { }
    public abstract class SqlCeCommand : DbCommand { }
    public abstract class SqlCeTransaction : DbTransaction { }
    public abstract class SqlCeDataReader : DbDataReader { }

    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        /// <summary>
        /// Only connections are created here; the other factory methods keep the DbProviderFactory
        /// defaults, which return null, unlike SQL Server Compact's factory, which builds its own
        /// commands and parameters.
        /// </summary>
        public override DbConnection CreateConnection()
        {
            return (DbConnection)SqlCeProxy.Wrap(new SqliteConnection());
        }
    }

    // One SQLite object, seen as the SqlCe type of its kind.
    class SqlCeProxy : RealProxy
    {
        static ConditionalWeakTable<object, SqlCeProxy> proxies = new ConditionalWeakTable<object, SqlCeProxy>();
        object target;

        SqlCeProxy(Type type, object target) : base(type)
        {
            this.target = target;
        }

        internal static object Wrap(object value)
        {
            Type type = value is DbConnection ? typeof(SqlCeConnection) : value is DbCommand ? typeof(SqlCeCommand)
                : value is DbTransaction ? typeof(SqlCeTransaction) : value is DbDataReader ? typeof(SqlCeDataReader) : null;
            return type == null ? value : proxies.GetValue(value, t => new SqlCeProxy(type, t)).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage message)
        {
            IMethodCallMessage call = (IMethodCallMessage)message;
            object[] args = call.Args;
            for (int i = 0; i < args.Length; i++)
            {
                if (RemotingServices.IsTransparentProxy(args[i]))
                    args[i] = ((SqlCeProxy)RemotingServices.GetRealProxy(args[i])).target;
                else if (call.MethodName == "set_CommandText")
                    args[i] = Limit((string)args[i]);
            }
            try
            {
                return new ReturnMessage(Wrap(call.MethodBase.Invoke(target, args)), null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }

        // SELECT TOP (n) ... becomes SELECT ... LIMIT n, the LIMIT closing that same SELECT.
        static string Limit(string sql)
        {
            // SQL Server Compact accepts TOP (n) as written; here each one is rewritten into LIMIT
            // n so SQLite can run it.
            while (sql.Contains("TOP ("))
                sql = Regex.Replace(sql, @"TOP \((.+?)\) ((?>[^()]+|\((?<d>)|\)(?<-d>))*)", "$2 LIMIT $1 ");
            return sql;
        }
    }
}
