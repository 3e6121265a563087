namespace Prirobex.Backend.BackendApiClient.Generated
{
    using Microsoft.Rest;

    /// <summary>
    /// CampusbussV2 operations. The app calls none of them.
    /// </summary>
    public partial interface ICampusbussV2
    {
    }

    public partial class CampusbussV2 : IServiceOperations<PriroBexProxy>, ICampusbussV2
    {
        public CampusbussV2(PriroBexProxy client)
        {
            Client = client;
        }

        public PriroBexProxy Client { get; private set; }
    }

    /// <summary>
    /// CourseEvaluation operations. The app calls none of them.
    /// </summary>
    public partial interface ICourseEvaluation
    {
    }

    public partial class CourseEvaluation : IServiceOperations<PriroBexProxy>, ICourseEvaluation
    {
        public CourseEvaluation(PriroBexProxy client)
        {
            Client = client;
        }

        public PriroBexProxy Client { get; private set; }
    }

    /// <summary>
    /// Error operations. The app calls none of them.
    /// </summary>
    public partial interface IError
    {
    }

    public partial class Error : IServiceOperations<PriroBexProxy>, IError
    {
        public Error(PriroBexProxy client)
        {
            Client = client;
        }

        public PriroBexProxy Client { get; private set; }
    }

    /// <summary>
    /// Home operations. The app calls none of them.
    /// </summary>
    public partial interface IHome
    {
    }

    public partial class Home : IServiceOperations<PriroBexProxy>, IHome
    {
        public Home(PriroBexProxy client)
        {
            Client = client;
        }

        public PriroBexProxy Client { get; private set; }
    }

    /// <summary>
    /// Log operations. The app calls none of them.
    /// </summary>
    public partial interface ILog
    {
    }

    public partial class Log : IServiceOperations<PriroBexProxy>, ILog
    {
        public Log(PriroBexProxy client)
        {
            Client = client;
        }

        public PriroBexProxy Client { get; private set; }
    }

    /// <summary>
    /// Nagios operations. The app calls none of them.
    /// </summary>
    public partial interface INagios
    {
    }

    public partial class Nagios : IServiceOperations<PriroBexProxy>, INagios
    {
        public Nagios(PriroBexProxy client)
        {
            Client = client;
        }

        public PriroBexProxy Client { get; private set; }
    }

    /// <summary>
    /// News operations. The app calls none of them.
    /// </summary>
    public partial interface INews
    {
    }

    public partial class News : IServiceOperations<PriroBexProxy>, INews
    {
        public News(PriroBexProxy client)
        {
            Client = client;
        }

        public PriroBexProxy Client { get; private set; }
    }

    /// <summary>
    /// ScheduleProxy operations. The app calls none of them.
    /// </summary>
    public partial interface IScheduleProxy
    {
    }

    public partial class ScheduleProxy : IServiceOperations<PriroBexProxy>, IScheduleProxy
    {
        public ScheduleProxy(PriroBexProxy client)
        {
            Client = client;
        }

        public PriroBexProxy Client { get; private set; }
    }

    /// <summary>
    /// StudentServices operations. The app calls none of them.
    /// </summary>
    public partial interface IStudentServices
    {
    }

    public partial class StudentServices : IServiceOperations<PriroBexProxy>, IStudentServices
    {
        public StudentServices(PriroBexProxy client)
        {
            Client = client;
        }

        public PriroBexProxy Client { get; private set; }
    }
}
