/*
 * Builds the fixed request strings sent to the service by wrapping the product and activation key
 * header in a root element named after the request. For example, GetHosts gives <VS200_GetHosts>,
 * the header, and </VS200_GetHosts> on three lines.
 */
using JalbeNia.VS200.Replies;
using JalbeNia.VS200.SignalR;
using JalbeNia.VS200.Tags;
using System.Text;


namespace JalbeNia.VS200.Requests
{
  internal static class Request
  {
    public static string HeaderTag { get { return string.Format("<{0}>{1}</{0}><{2}>{3}</{2}>", "ProductKey", GlobalData.ProductKey, "ActivationKey", GlobalData.ActivationKey); } }

    private static string MakeRequest(string tagName)
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine(string.Format("<{0}>", tagName));
      sb.AppendLine(HeaderTag);
      sb.AppendLine(string.Format("</{0}>", tagName));
      return sb.ToString();
    }

    public static string GetVisitors
    {
      get { return MakeRequest("VS200_GetVisitors"); }
    }

    public static string GetHosts
    {
      get { return MakeRequest("VS200_GetHosts"); }
    }
  }
}
