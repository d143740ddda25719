/*
 * Declares an empty class that has no members.
 */
using System.ServiceProcess;


namespace IxsaTia
{
	class ServiceController
	{
	}
}
