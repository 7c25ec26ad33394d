/*
 * Wraps either a NormalDailyTask or a ReverseDailyTask behind one set of read-only properties that
 * a list can bind to. The constructor admits only those two types, so each getter tests the type
 * and casts. Values that a reverse task does not supply (start time, end time and total hours)
 * come back as null or as an empty string. TaskObject returns the wrapped task to callers that
 * need the concrete object.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Windows;

namespace DailyTask
{
    public class TaskView
    {
        private Object mTask;
        /// <summary>
        /// Throws for any other type, null included, because the "is" check is false for null;
        /// after this, mTask always holds one of the two task types.
        /// </summary>
        public TaskView(Object task)
        {
            if (task is NormalDailyTask || task is ReverseDailyTask)
            {
                mTask = task;
            }
            else
            {
                throw new Exception("logic error");
            }
        }

        public string Name
        {
            get
            {
                if (mTask is NormalDailyTask)
                {
                    return ((NormalDailyTask)mTask).Name;
                }
                if (mTask is ReverseDailyTask)
                {
                    return ((ReverseDailyTask)mTask).Name;
                }
                return null;
            }
        }
        /// <summary>
        /// A reverse task gives null here, so a bound field shows nothing.
        /// </summary>
        public DateTime? StartTime
        {
            get
            {
                if (mTask is NormalDailyTask)
                {
                    return ((NormalDailyTask)mTask).StartTime;
                }
                return null;
            }
        }
        public DateTime?EndTime
        {
            get
            {
                if (mTask is NormalDailyTask)
                {
                    return ((NormalDailyTask)mTask).EndTime;
                }
                return null; 
            }
        }
        
        /// <summary>
        /// The two task types are converted separately through ToDescription, because each exposes
        /// its own Status.
        /// </summary>
        public String Status
        {
            get
            {
                if (mTask is NormalDailyTask)
                {
                    return ((NormalDailyTask)mTask).Status.ToDescription();
                }
                if (mTask is ReverseDailyTask)
                {
                    return ((ReverseDailyTask)mTask).Status.ToDescription();
                }
                return null;
            }
        }
        /// <summary>
        /// Returns an empty string rather than null for reverse tasks, so a bound text shows blank.
        /// </summary>
        public String TotalHours
        {
            get
            {
                if (mTask is NormalDailyTask)
                {
                    return ((NormalDailyTask)mTask).TotalHours.ToString();
                }
                return "";

            }
        }

        /// <summary>
        /// The constructor admits only two types, so anything that is not a normal task is a
        /// reverse task and gets the second flag.
        /// </summary>
        public String TaskFlag
        {
            get
            {
                if (mTask is NormalDailyTask)
                {
                    return "正";
                }
                return "反";
                
            }
        }

        /// <summary>
        /// Shows the menu items other than complete only for normal tasks; complete shows for every
        /// task, and a reverse task's complete goes to DoReverseCommands.
        /// </summary>
        public Visibility MenuVisibility
        {
            get
            { if (mTask is NormalDailyTask)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gives back the wrapped instance so handlers can cast it to its concrete type.
        /// </summary>
        public Object TaskObject
        {
            get
            {
                return mTask;
            }
        }
    }
}
