/*
 * Turns a sequence of SortDescriptors into chained Queryable OrderBy/ThenBy calls on the source's
 * expression tree, which the source's provider then builds into the sorted query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DaldeZo.Library.Sort.Extensions
{
    public static class ExpressionExtension
    {
        public static IQueryable<T> OrderByMany<T>(this IQueryable<T> source, IEnumerable<SortDescriptor> sortDescriptor)
        {
            var query = source.Expression;

            var i = 0;
            if (sortDescriptor != null)
            {
                foreach (var item in sortDescriptor)
                {
                    var parameter = Expression.Parameter(typeof(T), "x");

                    // Dotted names walk nested members, so "Address.City" yields x.Address.City; a
                    // member that does not exist makes PropertyOrField throw.
                    Expression selector = item.MemberName.Split('.').Aggregate((Expression)parameter, Expression.PropertyOrField);
                    // Only the first descriptor uses OrderBy or OrderByDescending; later ones use
                    // the ThenBy variants, so earlier keys stay primary.
                    var method = item.SortDescriptorDirection == SortDescriptorDirection.Descending ? (i != 0 ? "ThenByDescending" : "OrderByDescending") : (i != 0 ? "ThenBy" : "OrderBy");
                    query = Expression.Call(typeof(Queryable), method, new[] { source.ElementType, selector.Type }, query, Expression.Quote(Expression.Lambda(selector, parameter)));
                    i++;
                }
            }

            // A null or empty descriptor list returns the source unchanged.
            return i > 0 ? source.Provider.CreateQuery<T>(query) : source;
        }
    }
}
