#pragma warning disable 1591

namespace MVCRadGrid.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Northwind")]
	public class DataClasses1DataContext : System.Data.Linq.DataContext
	{

		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        public DataClasses1DataContext()
            : base(global::System.Configuration.ConfigurationManager.ConnectionStrings["NorthwindConnectionString"].ConnectionString, mappingSource)
        {
        }

        public DataClasses1DataContext(string connection)
            : base(connection, mappingSource)
        {
        }

        public DataClasses1DataContext(System.Data.IDbConnection connection)
            : base(connection, mappingSource)
        {
        }

        public DataClasses1DataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource)
            : base(connection, mappingSource)
        {
        }

        public DataClasses1DataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource)
            : base(connection, mappingSource)
        {
        }

		public System.Data.Linq.Table<LargeEmployee> LargeEmployees
		{
			get
			{
				return this.GetTable<LargeEmployee>();
			}
		}
	}

	[Table(Name="LargeEmployees")]
	public class LargeEmployee
	{
		[Column(IsPrimaryKey=true)]
		public int EmployeeID { get; set; }

		[Column]
		public string FirstName { get; set; }

		[Column]
		public string LastName { get; set; }
	}
}
#pragma warning restore 1591
