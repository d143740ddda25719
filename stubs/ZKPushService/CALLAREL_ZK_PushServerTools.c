/* Stand-in for the native CALLAREL_ZK_PushServerTools.dll (011 IxsaTia, Seltalor3/Tools.cs).
   Seltalor3_VisitorPing answers 1 for an address of this machine and 0 for any other;
   it sends nothing on the network. */
#include <string.h>
#include <netdb.h>
#include <ifaddrs.h>
#include <netinet/in.h>
#include <sys/socket.h>

static int same_address(const struct sockaddr *a, const struct sockaddr *b)
{
    if (a == NULL || b == NULL || a->sa_family != b->sa_family)
        return 0;
    if (a->sa_family == AF_INET)
        return ((const struct sockaddr_in *)a)->sin_addr.s_addr == ((const struct sockaddr_in *)b)->sin_addr.s_addr;
    if (a->sa_family == AF_INET6)
        return memcmp(&((const struct sockaddr_in6 *)a)->sin6_addr, &((const struct sockaddr_in6 *)b)->sin6_addr, sizeof(struct in6_addr)) == 0;
    return 0;
}

int Seltalor3_VisitorPing(const char *strCALLAREL_ClientIP)
{
    struct addrinfo hints, *res, *r;
    struct ifaddrs *ifs, *i;
    int found = 0;

    if (strCALLAREL_ClientIP == NULL || *strCALLAREL_ClientIP == '\0')
        return 0;
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_UNSPEC;
    if (getaddrinfo(strCALLAREL_ClientIP, NULL, &hints, &res) != 0)
        return 0;
    if (getifaddrs(&ifs) == 0)
    {
        for (r = res; r != NULL && !found; r = r->ai_next)
            for (i = ifs; i != NULL && !found; i = i->ifa_next)
                found = same_address(r->ai_addr, i->ifa_addr);
        freeifaddrs(ifs);
    }
    freeaddrinfo(res);
    return found;
}
