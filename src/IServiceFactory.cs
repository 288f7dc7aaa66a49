/*
 * Lists and checks service names; returns a named IService given license keys.
 */
using Sage.AOF;

namespace Sage.AOF
{
    public interface IServiceFactory
	{        
		string[] Services { get; }       
		bool Contains(string serviceName);       
		IService Service(string serviceName, string[] licenseKeys);
	}
}
