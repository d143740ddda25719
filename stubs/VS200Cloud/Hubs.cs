// Stand-in for the VS200 cloud hubs (see Program.cs).
using Microsoft.AspNetCore.SignalR;

namespace VS200Cloud
{
    public class PermanentHub : Hub
    {
        private readonly Cloud _cloud;

        public PermanentHub(Cloud cloud) { _cloud = cloud; }

        public override async Task OnConnectedAsync()
        {
            string productKey = Context.GetHttpContext()?.Request.Headers["id"].ToString() ?? string.Empty;
            Context.Items["id"] = productKey;
            await Groups.AddToGroupAsync(Context.ConnectionId, Cloud.Group(productKey));
            _cloud.SiteConnected(productKey, +1);
            await base.OnConnectedAsync();
        }

        public override Task OnDisconnectedAsync(Exception exception)
        {
            _cloud.SiteConnected((string)Context.Items["id"], -1);
            return base.OnDisconnectedAsync(exception);
        }

        public byte[] CallCloud(byte[] data) { return _cloud.Call(data); }
    }

    public class OneTimeHub : Hub
    {
        private readonly Cloud _cloud;

        public OneTimeHub(Cloud cloud) { _cloud = cloud; }

        public byte[] RequestCloud(byte[] data) { return _cloud.Call(data); }
    }
}
