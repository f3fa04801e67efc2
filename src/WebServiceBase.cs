/*
 * Declares WebServiceBase as a public class that has no members.
 */
namespace webServiceDll
{
    public class WebServiceBase
    {
    }
}
