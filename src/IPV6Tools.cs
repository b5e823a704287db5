/*
 * Lazily created singleton whose getIPType always reports IPv4 (InterNetwork) and hands back the
 * input host unchanged through host; the port is not used.
 */
using System.Net.Sockets;

public class IPV6Tools
{

    private static IPV6Tools _instance = null;
    public static IPV6Tools Instance()
    {
        if (_instance == null)
        {
            _instance = new IPV6Tools();
        }
        return _instance;
    }

    public AddressFamily getIPType(string s_host, int s_port, out string host)
    {
        AddressFamily ret = AddressFamily.InterNetwork;
        host = s_host;
        return ret;
    }
}
