/*
 * Looks up Windows services by service name and starts one. Each call opens its own
 * ServiceController and disposes it afterwards.
 */
using System;
using System.ServiceProcess;

namespace QuaraTro.Windows.Service
{
    /// <summary>
    /// Windows服务的查询与启动
    /// </summary>
    public static class ServiceTool
    {
        /// <summary>
        /// 服务是否存在
        /// </summary>
        public static bool IsServiceIsExisted(string serviceName)
        {
            foreach (ServiceController sc in ServiceController.GetServices())
            {
                // Compares service names, not display names, ignoring case.
                if (string.Equals(sc.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 服务是否正在运行
        /// </summary>
        public static bool IsServiceStart(string serviceName)
        {
            // Reading Status throws InvalidOperationException when no service has this name, so
            // IsServiceIsExisted should be checked first.
            using (ServiceController sc = new ServiceController(serviceName))
            {
                return sc.Status == ServiceControllerStatus.Running;
            }
        }

        /// <summary>
        /// 启动服务并等待其运行，超时抛出System.ServiceProcess.TimeoutException
        /// </summary>
        public static bool StartService(string serviceName)
        {
            using (ServiceController sc = new ServiceController(serviceName))
            {
                // Start throws if the service cannot be started. The wait then allows up to 30
                // seconds to reach Running.
                sc.Start();
                sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                return sc.Status == ServiceControllerStatus.Running;
            }
        }
    }
}
