// Stand-in: a small Entity Framework 6 provider for PostgreSQL over Npgsql, written for this program's
// queries and saves (the EntityFramework6.Npgsql package is not served here). Services and manifest.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;
using Npgsql;

namespace Stubs
{
    public sealed class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        /// <summary>
        /// In this stub the token is always "15" whatever the connection, unlike
        /// EntityFramework6.Npgsql, which takes it from the server version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) { return "15"; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return new NpgsqlManifest(); }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            var cmd = new NpgsqlCommand();
            new NpgsqlSqlGenerator(cmd).Generate(tree);
            return CreateCommandDefinition(cmd);
        }
    }

    sealed class NpgsqlManifest : DbXmlEnabledProviderManifest
    {
        static string T(string name, string kind, string facets = "")
        {
            return "<Type Name=\"" + name + "\" PrimitiveTypeKind=\"" + kind + "\"><FacetDescriptions>" + facets + "</FacetDescriptions></Type>";
        }

        const string Len = "<MaxLength Minimum=\"1\" Maximum=\"1073741823\" DefaultValue=\"1073741823\" Constant=\"false\"/><FixedLength DefaultValue=\"false\" Constant=\"false\"/>";

        /// <summary>
        /// Only seven store types are declared in this stub, so GetStoreType maps every other EDM
        /// kind to text, unlike EntityFramework6.Npgsql, which declares many more.
        /// </summary>
        static readonly string Xml = "<ProviderManifest Namespace=\"Npgsql\" xmlns=\"http://schemas.microsoft.com/ado/2006/04/edm/providermanifest\"><Types>"
            + T("bool", "Boolean") + T("int4", "Int32") + T("int8", "Int64")
            + T("numeric", "Decimal", "<Precision Minimum=\"1\" Maximum=\"1000\" DefaultValue=\"18\" Constant=\"false\"/><Scale Minimum=\"0\" Maximum=\"1000\" DefaultValue=\"0\" Constant=\"false\"/>")
            + T("text", "String", Len + "<Unicode DefaultValue=\"true\" Constant=\"true\"/>")
            + T("timestamp", "DateTime", "<Precision Minimum=\"0\" Maximum=\"6\" DefaultValue=\"6\" Constant=\"false\"/>")
            + T("bytea", "Binary", Len)
            + "</Types></ProviderManifest>";

        public NpgsqlManifest() : base(XmlReader.Create(new StringReader(Xml))) { }

        /// <summary>
        /// Gives null for every information type in this stub, whereas EntityFramework6.Npgsql
        /// returns its store schema definition and mapping here.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType) { return null; }

        internal static string StoreName(PrimitiveTypeKind k)
        {
            switch (k)
            {
                case PrimitiveTypeKind.Boolean: return "bool";
                case PrimitiveTypeKind.Int32: return "int4";
                case PrimitiveTypeKind.Int64: return "int8";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.Binary: return "bytea";
                default: return "text";
            }
        }

        static byte Facet(TypeUsage t, string name, byte dflt)
        {
            Facet f;
            return t.Facets.TryGetValue(name, false, out f) && f.Value is byte ? (byte)f.Value : dflt;
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var k = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            var p = PrimitiveType.GetEdmPrimitiveType(k);
            switch (k)
            {
                case PrimitiveTypeKind.Decimal: return TypeUsage.CreateDecimalTypeUsage(p, Facet(storeType, "Precision", 18), Facet(storeType, "Scale", 0));
                case PrimitiveTypeKind.String: return TypeUsage.CreateStringTypeUsage(p, true, false);
                case PrimitiveTypeKind.Binary: return TypeUsage.CreateBinaryTypeUsage(p, false);
                default: return TypeUsage.CreateDefaultTypeUsage(p);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var k = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            var p = StoreTypeNameToStorePrimitiveType[StoreName(k)];
            return k == PrimitiveTypeKind.Decimal
                ? TypeUsage.CreateDecimalTypeUsage(p, Facet(edmType, "Precision", 18), Facet(edmType, "Scale", 0))
                : TypeUsage.CreateDefaultTypeUsage(p);
        }
    }
}
