// Stand-in for the PagedList package (not served here): a page of a sequence, with what the list views use to move between pages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PagedList
{
    public interface IPagedList<out T> : IEnumerable<T>
    {
        int PageNumber { get; }
        int PageSize { get; }
        int PageCount { get; }
        int TotalItemCount { get; }
        bool HasPreviousPage { get; }
        bool HasNextPage { get; }
    }

    public class PagedList<T> : List<T>, IPagedList<T>
    {
        /// <summary>
        /// Unlike PagedList, which throws ArgumentOutOfRangeException for page number or size below
        /// 1, this stub checks neither; size 0 divides by zero.
        /// </summary>
        public PagedList(IEnumerable<T> superset, int pageNumber, int pageSize)
        {
            List<T> todos = superset.ToList();
            PageNumber = pageNumber;
            PageSize = pageSize;
            TotalItemCount = todos.Count;
            PageCount = (TotalItemCount + pageSize - 1) / pageSize;
            AddRange(todos.Skip((pageNumber - 1) * pageSize).Take(pageSize));
        }

        public int PageNumber { get; private set; }
        public int PageSize { get; private set; }
        public int PageCount { get; private set; }
        public int TotalItemCount { get; private set; }
        public bool HasPreviousPage { get { return PageNumber > 1; } }
        public bool HasNextPage { get { return PageNumber < PageCount; } }
    }

    public static class PagedListExtensions
    {
        public static IPagedList<T> ToPagedList<T>(this IEnumerable<T> superset, int pageNumber, int pageSize)
        {
            return new PagedList<T>(superset, pageNumber, pageSize);
        }
    }
}
