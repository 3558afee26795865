using System.Collections.Generic;
using System.IO;
using global::NHibernate;
using global::NHibernate.Cfg;
using global::NHibernate.Dialect;
using global::NHibernate.Driver;
using global::NHibernate.Mapping.ByCode;
using global::NHibernate.Tool.hbm2ddl;
using LorvoTix.Elephant.NHibernate.Mappings;

namespace LorvoTix.Elephant.NHibernate
{
	/// <summary>
	/// Opens sessions on the SQLite database file of the settings; a new file gets the tables of the
	/// mappings.
	/// </summary>
	public static class DatabaseSession
	{
		private static readonly Dictionary<string, ISessionFactory> factories = new Dictionary<string, ISessionFactory>();

		/// <summary>
		/// Opens a session on the database file in use.
		/// </summary>
		public static ISession OpenSession()
		{
			return GetFactory(DatabaseSettings.Default.DatabaseFileInUse).OpenSession();
		}

		/// <summary>
		/// Opens the file as a database, creating it when it does not exist, and reads from each
		/// table; throws when that fails.
		/// </summary>
		public static void Check(string databaseFile)
		{
			using (ISession session = GetFactory(databaseFile).OpenSession())
			{
				session.CreateCriteria<LorvoTix.Elephant.PokerHand.Tourney>().SetMaxResults(1).List();
				session.CreateCriteria<LorvoTix.Elephant.PokerHand.Hand>().SetMaxResults(1).List();
			}
		}

		private static ISessionFactory GetFactory(string databaseFile)
		{
			string file = Path.GetFullPath(databaseFile);
			lock (factories)
			{
				ISessionFactory factory;
				if (!factories.TryGetValue(file, out factory))
				{
					Configuration configuration = new Configuration().DataBaseIntegration(db =>
						{
							db.Driver<MonoSqliteDriver>();
							db.Dialect<SQLiteDialect>();
							db.ConnectionString = "Data Source=" + file + ";Version=3";
						});
					ModelMapper mapper = new ModelMapper();
					mapper.AddMapping<TourneyMapping>();
					mapper.AddMapping<HandMapping>();
					configuration.AddMapping(mapper.CompileMappingForAllExplicitlyAddedEntities());

					if (!File.Exists(file))
					{
						Directory.CreateDirectory(Path.GetDirectoryName(file));
						new SchemaExport(configuration).Create(false, true);
					}

					factory = configuration.BuildSessionFactory();
					factories.Add(file, factory);
				}

				return factory;
			}
		}

		/// <summary>
		/// The SQLite data provider that comes with Mono.
		/// </summary>
		private class MonoSqliteDriver : ReflectionBasedDriver
		{
			public MonoSqliteDriver()
				: base("Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", "Mono.Data.Sqlite.SqliteConnection", "Mono.Data.Sqlite.SqliteCommand")
			{
			}

			public override bool UseNamedPrefixInSql
			{
				get { return true; }
			}

			public override bool UseNamedPrefixInParameter
			{
				get { return true; }
			}

			public override string NamedPrefix
			{
				get { return "@"; }
			}

			public override bool SupportsMultipleOpenReaders
			{
				get { return false; }
			}
		}
	}
}
