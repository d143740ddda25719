/*
 * Keeps one SignalR hub connection to the cloud service and sends XML messages over it. Send turns
 * the XML into bytes and connects lazily through CreateHub, reconnecting when GlobalData.URL
 * changes. It invokes the hub method and, when a reply is wanted, unpacks it and checks that its
 * key matches the product key. A permanent connection also receives server-pushed messages through
 * CallSite and passes them to Reply.Do. A null _hubConnection means disconnected; CloseHub, a
 * dropped connection and a failed send all clear it, so the next Send connects again.
 */
using System;
using WelteDor;
using System.Threading.Tasks;
using JalbeNia.VS200.Tags;
using Microsoft.AspNetCore.SignalR.Client;
using JalbeNia.VS200.Replies;


namespace JalbeNia.VS200.SignalR
{
  internal class SignalRHubConnection
  {
    private HubConnection _hubConnection;
    /// <summary>
    /// Set while this class stops the hub, so the Closed handler does not reset it a second time.
    /// </summary>
    private bool _bClosedFromHere;

    public bool Permanent { get; private set; }

    private string _URL = string.Empty;
    public SignalRHubConnection(bool bPermanent)
    {
      Permanent = bPermanent;
      _URL = GlobalData.URL;
    }

    public delegate void ConfirmVisitor(TagConfirmVisitor tagConfirm, TagError tagError, out bool bResult);
    public event ConfirmVisitor OnConfirmVisitor;
    public bool CanConfirmVisitor { get { return OnConfirmVisitor != null; } }

    public bool IsConnected { get { return _hubConnection != null; } }

    public void DoConfirmVisitor(TagConfirmVisitor tagConfirm, TagError tagError, out bool bResult)
    {
      bResult = false;
      if (CanConfirmVisitor)
        OnConfirmVisitor.Invoke(tagConfirm, tagError, out bResult);
    }

    #region Send

    /// <summary>
    /// The permanent hub is called through "CallCloud", the one-time hub through "RequestCloud".
    /// </summary>
    private string SendMethod { get { return Permanent ? "CallCloud" : "RequestCloud"; } }
    
    public bool Send(string xmlSend)
    {
      // Sends without waiting for a reply; the result only says whether the call was started.
      string dummyResponse = string.Empty;
      return Send(false, xmlSend, out dummyResponse);
    }

    public bool SendWithResult(string xmlSend, out TagError tagError)
    {
      tagError = null;
      string xmlReply = string.Empty;
      if (!Send(true, xmlSend, out xmlReply))
      {
        tagError = new TagError();
        tagError.ErrorCode = ErrorCode.CustomError;
        tagError.Description = "No connection";
        return false;
      }
      bool bFinished = false;
      return Reply.Do(this, null, xmlReply, out tagError, out bFinished);
    }

    public bool Send(bool bResultRequired, string xmlSend, out string xmlReply)
    {
      xmlReply = string.Empty;
      byte[] byteSendData = Tools.Seltalor3_CompactDataWebService(false, GlobalData.ProductKey, xmlSend);
      byte[] replyBytes = null;

      string response;
      // The lock serializes sends, URL changes and closing on this instance.
      lock (this)
      {
        // When the configured URL differs from the one in use, the old hub is closed so CreateHub
        // reconnects to the new address.
        if (!_URL.Equals(GlobalData.URL, StringComparison.Ordinal))
        {
          CloseHubWithoutLock();
          _URL = GlobalData.URL;
        }

        if (string.IsNullOrWhiteSpace(xmlSend))
          return false;

        bool bSend = false;
        if (CreateHub())
        {
          try
          {
            // With a reply required, the call blocks until the hub returns bytes; otherwise the
            // invocation is started and not awaited, so bSend becomes true at once.
            if (bResultRequired)
              replyBytes = _hubConnection.InvokeAsync<byte[]>(SendMethod, byteSendData).GetAwaiter().GetResult();
            else
              _hubConnection.InvokeAsync<byte[]>(SendMethod, byteSendData);

            bSend = true;

            DebugXml.Do(xmlSend, false, sending: false, permanent: Permanent);
          }
          catch (AggregateException error)
          {
            string msg = error.Message;
            bSend = false;
          }
          catch (Exception error)
          {
            string msg = error.Message;
            bSend = false;
          }

        }

        // Any failure to connect or invoke drops the hub, so the next call starts a fresh
        // connection.
        if (!bSend)
        {
          CloseHubWithoutLock();
          return false;
        }
      }

      // A reply under 50 bytes counts as no reply: success when none was required, failure
      // otherwise.
      if (replyBytes == null || replyBytes.Length < 50)
        return !bResultRequired;

      response = string.Empty;
      if (Tools.Seltalor3_ExtractDataWebService(true, replyBytes, out response, out xmlReply) != ErrorType.Ok)
        return false;

      DebugXml.Do(xmlReply, false, sending: true, permanent: Permanent);

      response = Tools.Key_ToWebService(response);
      // xmlReply is already filled here, but the call still fails when the key from the reply is
      // blank or differs from the product key, ignoring case.
      if (string.IsNullOrWhiteSpace(response) || !response.Equals(GlobalData.ProductKey, StringComparison.OrdinalIgnoreCase))
        return false;

      return true;
    }

    #endregion Send

    private bool CreateHub()
    {
      if (_hubConnection != null)
        return true;

      _bClosedFromHere = false;

      // The configured URL gets "/permanenthub" or "/onetimehub" appended depending on the mode.
      string url = string.Format("{0}/{1}", _URL, Permanent ? "permanenthub" : "onetimehub");

      try
      {
        if (Permanent)
        {
          _hubConnection = new HubConnectionBuilder()
            .WithUrl(url, options => { options.Headers["id"] = GlobalData.ProductKey; })
            .Build();
        }
        else
        {
          _hubConnection = new HubConnectionBuilder()
          .WithUrl(url)
            .Build();
        }

        if (Permanent)
        {
          _hubConnection.On<byte[]>("CallSite", CallSite);
          _hubConnection.Closed += HubConnection_Closed;
        }

        _hubConnection.StartAsync().Wait();
      }
      catch (AggregateException error)
      {
        string msg = error.Message;
        return false;
      }
      catch (Exception error)
      {
        string msg = error.Message;
        return false;
      }

      return true;
    }

    private Task HubConnection_Closed(Exception arg)
    {
      // A drop not started by this class clears the connection so the next Send reconnects.
      if (!_bClosedFromHere)
        ResetHub();
      return Task.CompletedTask;
    }

    private void CallSite(byte[] byteData)
    {
      if (byteData == null || byteData.Length < 50)
        return;

      string response = string.Empty;
      string xmlReceived= string.Empty;
      if (Tools.Seltalor3_ExtractDataWebService(true, byteData, out response, out xmlReceived) != ErrorType.Ok)
        return;

      DebugXml.Do(xmlReceived, false, sending: true, permanent: Permanent);

      response = Tools.Key_ToWebService(response);
      // Pushed messages are ignored when under 50 bytes, when they fail to unpack, or when their
      // key does not match the product key.
      if (string.IsNullOrWhiteSpace(response) || !response.Equals(GlobalData.ProductKey, StringComparison.OrdinalIgnoreCase))
        return;

      bool bDummy;
      var tagError = new TagError();
      Reply.Do(this, null, xmlReceived, out tagError, out bDummy);
      xmlReceived = null;
    }

    private void CloseHubWithoutLock()
    {
      // The flag is raised before stopping, so a Closed event during StopAsync does not trigger
      // ResetHub.
      _bClosedFromHere = true;

      if (_hubConnection == null)
      {
        _bClosedFromHere = false;
        return;
      }

      string msg = string.Empty;
      try
      {
        _hubConnection.StopAsync().Wait();
      }
      catch (Exception error)
      {
        msg = error.Message;
      }
      ResetHub();
      _bClosedFromHere = false;
    }

    public void CloseHub()
    {
      lock (this)
      {
        CloseHubWithoutLock();
      }
    }

    private void ResetHub()
    {
      string tHub = Permanent ? "Permanent" : "Temporary";
      if (_hubConnection == null)
        return;

      string msg = string.Empty;
      try
      {
        _hubConnection = null;
      }
      catch (Exception error)
      {
        msg = error.Message;
      }
    }
  }
}
