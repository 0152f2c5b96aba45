// Stand-in: a small Entity Framework 6 provider for PostgreSQL over Npgsql, written for this program's
// queries and saves (the EntityFramework6.Npgsql package is not served here). SQL generation: every
// relational node becomes its own subquery aliased by its binding variable; identifiers are always quoted;
// nested rows are flattened into columns named by their property path ("Extent1.ID").
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace Stubs
{
    sealed class NpgsqlSqlGenerator
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly NpgsqlCommand cmd;
        readonly Dictionary<string, string> alias = new Dictionary<string, string>();
        bool dml;
        int n;

        public NpgsqlSqlGenerator(NpgsqlCommand command) { cmd = command; }

        public void Generate(DbCommandTree tree)
        {
            foreach (var p in tree.Parameters) cmd.Parameters.Add(new NpgsqlParameter(p.Key, DbType(p.Value)));
            dml = !(tree is DbQueryCommandTree);
            var q = tree as DbQueryCommandTree;
            var i = tree as DbInsertCommandTree;
            var u = tree as DbUpdateCommandTree;
            var d = tree as DbDeleteCommandTree;
            string sql;
            if (q != null) sql = R(q.Query);
            else if (i != null)
                sql = "INSERT INTO " + Target(i.Target) + (i.SetClauses.Count == 0 ? " DEFAULT VALUES"
                    : " (" + string.Join(", ", i.SetClauses.Cast<DbSetClause>().Select(c => Q(((DbPropertyExpression)c.Property).Property.Name)))
                    + ") VALUES (" + string.Join(", ", i.SetClauses.Cast<DbSetClause>().Select(c => E(c.Value))) + ")") + Returning(i.Returning);
            else if (u != null)
            {
                var key = Q(((EntityType)u.Target.VariableType.EdmType).KeyMembers[0].Name);
                sql = "UPDATE " + Target(u.Target) + " SET " + (u.SetClauses.Count == 0 ? key + " = " + key : string.Join(", ", u.SetClauses.Cast<DbSetClause>().Select(c => Q(((DbPropertyExpression)c.Property).Property.Name) + " = " + E(c.Value))))
                    + " WHERE " + E(u.Predicate) + Returning(u.Returning);
            }
            else if (d != null) sql = "DELETE FROM " + Target(d.Target) + " WHERE " + E(d.Predicate);
            else throw new NotSupportedException(tree.GetType().Name);
            cmd.CommandText = sql;
        }

        string Target(DbExpressionBinding b) { return Table(((DbScanExpression)b.Expression).Target) + " AS " + Q(b.VariableName); }

        string Returning(DbExpression r) { return r == null ? "" : " RETURNING " + Select(r); }

        static string Q(string s) { return "\"" + s.Replace("\"", "\"\"") + "\""; }

        static string Table(EntitySetBase s) { return (string.IsNullOrEmpty(s.Schema) ? "" : Q(s.Schema) + ".") + Q(s.Table ?? s.Name); }

        static PrimitiveTypeKind Kind(TypeUsage t) { return ((PrimitiveType)t.EdmType).PrimitiveTypeKind; }

        static string StoreType(TypeUsage t) { return NpgsqlManifest.StoreName(Kind(t)); }

        static NpgsqlDbType DbType(TypeUsage t)
        {
            switch (Kind(t))
            {
                case PrimitiveTypeKind.Boolean: return NpgsqlDbType.Boolean;
                case PrimitiveTypeKind.Int32: return NpgsqlDbType.Integer;
                case PrimitiveTypeKind.Int64: return NpgsqlDbType.Bigint;
                case PrimitiveTypeKind.Decimal: return NpgsqlDbType.Numeric;
                case PrimitiveTypeKind.DateTime: return NpgsqlDbType.Timestamp;
                case PrimitiveTypeKind.Binary: return NpgsqlDbType.Bytea;
                // Every other kind, among them Double, Single, Int16, Guid and DateTimeOffset, is
                // typed as Text in this stub, while EntityFramework6.Npgsql gives each its own
                // NpgsqlDbType.
                default: return NpgsqlDbType.Text;
            }
        }

        // Column name of a property path inside a flattened row; long paths get a stable short name.
        static string Col(IEnumerable<string> path)
        {
            var s = string.Join(".", path);
            if (s.Length == 0) return "C";
            if (Encoding.UTF8.GetByteCount(s) < 60) return s;
            ulong h = 14695981039346656037;
            foreach (var ch in s) h = (h ^ ch) * 1099511628211;
            return "H" + h.ToString("x16");
        }

        static TypeUsage Elem(DbExpression e) { return ((CollectionType)e.ResultType.EdmType).TypeUsage; }

        static bool Prim(TypeUsage t) { return t.EdmType is PrimitiveType; }

        static IEnumerable<KeyValuePair<string[], TypeUsage>> Flat(TypeUsage t)
        {
            if (Prim(t)) return new[] { new KeyValuePair<string[], TypeUsage>(new string[0], t) };
            return ((StructuralType)t.EdmType).Members.OfType<EdmProperty>()
                .SelectMany(p => Flat(p.TypeUsage).Select(x => new KeyValuePair<string[], TypeUsage>(new[] { p.Name }.Concat(x.Key).ToArray(), x.Value)));
        }

        string Fresh() { return "T" + ++n; }

        string From(DbExpressionBinding b) { return "(" + R(b.Expression) + ") AS " + Q(b.VariableName); }

        // A relational expression as a SELECT statement whose columns are Col(path) for Flat(element type).
        string R(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return "SELECT " + string.Join(", ", Flat(Elem(e)).Select(x => Q(Col(x.Key)))) + " FROM " + Table(((DbScanExpression)e).Target);
                case DbExpressionKind.Filter:
                    var f = (DbFilterExpression)e;
                    return "SELECT * FROM " + From(f.Input) + " WHERE " + E(f.Predicate);
                case DbExpressionKind.Project:
                    {
                        var p = (DbProjectExpression)e;
                        var input = p.Input.Expression;
                        string order = "";
                        DbExpression o = input;
                        while (o is DbLimitExpression) o = ((DbLimitExpression)o).Argument;
                        var sort = o as DbSortExpression;
                        if (sort != null)
                        {
                            // Repeat the ordering outside so that it survives the projection.
                            alias[sort.Input.VariableName] = p.Input.VariableName;
                            order = Order(sort.SortOrder);
                            alias.Remove(sort.Input.VariableName);
                            if (input == sort) input = sort.Input.Expression;
                        }
                        return "SELECT " + Select(p.Projection) + " FROM (" + R(input) + ") AS " + Q(p.Input.VariableName) + order;
                    }
                case DbExpressionKind.Sort:
                    var s = (DbSortExpression)e;
                    return "SELECT * FROM " + From(s.Input) + Order(s.SortOrder);
                case DbExpressionKind.Limit:
                    var l = (DbLimitExpression)e;
                    return (l.Argument is DbLimitExpression ? "SELECT * FROM (" + R(l.Argument) + ") AS " + Q(Fresh()) : R(l.Argument)) + " LIMIT " + E(l.Limit);
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                    var j = (DbJoinExpression)e;
                    return "SELECT " + JoinCols(new[] { j.Left, j.Right }) + " FROM " + From(j.Left)
                        + (e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER" : " LEFT")
                        + " JOIN " + From(j.Right) + " ON " + E(j.JoinCondition);
            }
            // Any other relational node, such as GroupBy, Skip, CrossJoin, FullOuterJoin, Distinct
            // or UnionAll, throws NotSupportedException in this stub, whereas
            // EntityFramework6.Npgsql translates these into SQL.
            throw new NotSupportedException("Npgsql stand-in provider: " + e.ExpressionKind);
        }

        string JoinCols(IEnumerable<DbExpressionBinding> bs)
        {
            return string.Join(", ", bs.SelectMany(b => Flat(b.VariableType).Select(x =>
                Q(b.VariableName) + "." + Q(Col(x.Key)) + " AS " + Q(Col(new[] { b.VariableName }.Concat(x.Key))))));
        }

        string Order(IEnumerable<DbSortClause> keys)
        {
            var k = keys.Where(c => !(c.Expression is DbConstantExpression)).Select(c => E(c.Expression) + (c.Ascending ? " NULLS FIRST" : " DESC NULLS LAST")).ToList();
            return k.Count == 0 ? "" : " ORDER BY " + string.Join(", ", k);
        }

        string Select(DbExpression e) { return List(Cols(e, new string[0])); }

        static string List(IEnumerable<KeyValuePair<string, string>> cols) { return string.Join(", ", cols.Select(c => c.Key + " AS " + Q(c.Value))); }

        // Flattened (sql, column name) pairs of a row-producing expression.
        List<KeyValuePair<string, string>> Cols(DbExpression e, string[] prefix)
        {
            var r = new List<KeyValuePair<string, string>>();
            var t = e.ResultType;
            var ni = e as DbNewInstanceExpression;
            if (Prim(t)) r.Add(new KeyValuePair<string, string>(E(e), Col(prefix)));
            else if (ni != null)
            {
                var props = ((StructuralType)t.EdmType).Members.OfType<EdmProperty>().ToList();
                for (int i = 0; i < props.Count; i++) r.AddRange(Cols(ni.Arguments[i], prefix.Concat(new[] { props[i].Name }).ToArray()));
            }
            else
                foreach (var x in Flat(t))
                    r.Add(new KeyValuePair<string, string>(e is DbNullExpression ? Null(x.Value) : Ref(e, x.Key), Col(prefix.Concat(x.Key))));
            return r;
        }

        string Ref(DbExpression e, IEnumerable<string> extra)
        {
            var path = new List<string>(extra);
            while (e is DbPropertyExpression)
            {
                var p = (DbPropertyExpression)e;
                path.Insert(0, p.Property.Name);
                e = p.Instance;
            }
            var v = e as DbVariableReferenceExpression;
            if (v != null)
            {
                string a;
                return Q(alias.TryGetValue(v.VariableName, out a) ? a : v.VariableName) + "." + Q(Col(path));
            }
            throw new NotSupportedException("Npgsql stand-in provider: property of " + e.ExpressionKind);
        }

        static string Null(TypeUsage t) { return "CAST(NULL AS " + StoreType(t) + ")"; }

        string Param(object value, TypeUsage t)
        {
            var name = "x" + cmd.Parameters.Count;
            cmd.Parameters.Add(new NpgsqlParameter(name, DbType(t)) { Value = value ?? DBNull.Value });
            return "@" + name;
        }

        static string Literal(object v, TypeUsage t)
        {
            var s = v as string;
            if (s != null) return "E'" + s.Replace("\\", "\\\\").Replace("'", "''") + "'";
            if (v is bool) return (bool)v ? "TRUE" : "FALSE";
            if (v is DateTime) return "TIMESTAMP '" + ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.ffffff", Inv) + "'";
            if (v is int) return ((int)v).ToString(Inv);
            return "CAST(" + Convert.ToString(v, Inv) + " AS " + StoreType(t) + ")";
        }

        static readonly string[] Ops = { "=", "<>", "<", ">", "<=", ">=" };

        string E(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    var c = (DbConstantExpression)e;
                    return dml ? Param(c.Value, c.ResultType) : Literal(c.Value, c.ResultType);
                case DbExpressionKind.Null:
                    return Prim(e.ResultType) ? Null(e.ResultType) : "NULL";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Property:
                case DbExpressionKind.VariableReference:
                    return Ref(e, new string[0]);
                case DbExpressionKind.Equals:
                case DbExpressionKind.NotEquals:
                case DbExpressionKind.LessThan:
                case DbExpressionKind.GreaterThan:
                case DbExpressionKind.LessThanOrEquals:
                case DbExpressionKind.GreaterThanOrEquals:
                    var cmp = (DbComparisonExpression)e;
                    var op = Ops[Array.IndexOf(new[] { DbExpressionKind.Equals, DbExpressionKind.NotEquals, DbExpressionKind.LessThan, DbExpressionKind.GreaterThan, DbExpressionKind.LessThanOrEquals, DbExpressionKind.GreaterThanOrEquals }, e.ExpressionKind)];
                    return "(" + E(cmp.Left) + " " + op + " " + E(cmp.Right) + ")";
                case DbExpressionKind.And:
                    return "(" + E(((DbAndExpression)e).Left) + " AND " + E(((DbAndExpression)e).Right) + ")";
                case DbExpressionKind.Or:
                    return "(" + E(((DbOrExpression)e).Left) + " OR " + E(((DbOrExpression)e).Right) + ")";
                case DbExpressionKind.Not:
                    return "(NOT " + E(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + E(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Case:
                    var cs = (DbCaseExpression)e;
                    var sb = new StringBuilder("CASE");
                    for (int i = 0; i < cs.When.Count; i++) sb.Append(" WHEN ").Append(E(cs.When[i])).Append(" THEN ").Append(E(cs.Then[i]));
                    return sb.Append(" ELSE ").Append(E(cs.Else)).Append(" END").ToString();
                case DbExpressionKind.Function:
                    return Function((DbFunctionExpression)e);
            }
            // Other scalar nodes, including arithmetic, Like and Cast, throw NotSupportedException
            // in this stub, whereas EntityFramework6.Npgsql translates them.
            throw new NotSupportedException("Npgsql stand-in provider: " + e.ExpressionKind);
        }

        string Function(DbFunctionExpression f)
        {
            // Only the ToLower canonical function is translated in this stub; any other function,
            // such as ToUpper, Trim, Length or Substring, throws, unlike EntityFramework6.Npgsql,
            // which maps the canonical functions to PostgreSQL ones.
            if (f.Function.Name == "ToLower") return "lower(" + E(f.Arguments[0]) + ")";
            throw new NotSupportedException("Npgsql stand-in provider: " + f.Function.Name);
        }
    }
}
