/*
 * Sends a visitor's arrival or departure at a gate. The caller fills VisitorRecordId and
 * TagTagVisitor, and Send checks them and wraps them with the key header in a VS200_Arrival or
 * VS200_Departure element. It sends this expecting a reply and hands the reply to Reply.Do, whose
 * result and TagError become the outcome. SendArrival and SendDeparture only fix the direction.
 */
using JalbeNia.VS200.Replies;
using JalbeNia.VS200.SignalR;
using JalbeNia.VS200.Tags;


namespace JalbeNia.VS200.Requests
{
  internal class SendVisitorAtGate
  {
    public string VisitorRecordId { get; set; }
    public TagTagVisitor TagTagVisitor { get; private set; }
    private bool Departure { get; set; }

    public SendVisitorAtGate(bool bDeparture)
    {
      // Init runs before Departure is set; it only resets the id and the visitor tag.
      Init();
      Departure = bDeparture;
    }

    private void Init()
    {
      VisitorRecordId = string.Empty;
      if (TagTagVisitor == null)
        TagTagVisitor = new TagTagVisitor();
      else
        TagTagVisitor.Init();
    }

    public bool IsValid
    {
      get { return !string.IsNullOrWhiteSpace(VisitorRecordId) && TagTagVisitor != null && TagTagVisitor.IsValid; }
    }

    private string ToXmlString()
    {
      string tagName = Departure ? "VS200_Departure" : "VS200_Arrival";
      // For an arrival with id 7 this gives
      // <VS200_Arrival>header<VisitorRecordId>7</VisitorRecordId>visitor tag</VS200_Arrival>.
      return string.Format("<{0}>{1}<{2}>{3}</{2}>{4}</{0}>", tagName, Request.HeaderTag, "VisitorRecordId", VisitorRecordId, TagTagVisitor.ToXmlString());
    }

    public bool Send(SignalRHubConnection signalRHubConnection, out TagError tagError)
    {
      tagError = null;
      // A missing connection fails with tagError left null, unlike the invalid-data and send
      // failures below.
      if (signalRHubConnection == null)
        return false;
      string root = string.Format("Send visitor {0}", Departure ? "departure" : "arrival");
      if (!IsValid)
      {
        tagError = new TagError();
        tagError.ErrorCode = ErrorCode.CustomError;
        tagError.Description = string.Format("{0}: invalid data", root);
        return false;
      }
      string xmlSend = ToXmlString();
      string xmlReply = string.Empty;
      if (!signalRHubConnection.Send(true, xmlSend, out xmlReply))
      {
        tagError = new TagError();
        tagError.ErrorCode = ErrorCode.CustomError;
        tagError.Description = string.Format("{0}: can't send data", root);
        return false;
      }

      bool bFinished = false;
      return Reply.Do(signalRHubConnection, null, xmlReply, out tagError, out bFinished);
    }
  }

  internal class SendArrival : SendVisitorAtGate
  {
    public SendArrival() : base(false) { }
  }

  internal class SendDeparture : SendVisitorAtGate
  {
    public SendDeparture() : base(true) { }
  }
}
