/*
 * Pairs untyped result data with a total count that callers set, rather than one counted from
 * Data.
 */
using System.Collections;

namespace Pantheon.BusinessObject;

public class DataSourceResult
{
    public DataSourceResult()
    { }

    public DataSourceResult(IEnumerable data, int total)
    {
        Data = data;
        Total = total;
    }

    public IEnumerable Data { get; set; }
    public int Total { get; set; }
}
