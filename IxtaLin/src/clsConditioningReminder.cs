/*
 * Decides whether to prompt for a conditioning run when a method is added to the run queue. It
 * does this by counting how many queued runs come after the last run that uses conditioning
 * solution. A method counts as using the solution when any of its tasks is a syringe-pump task
 * with the Condition solution. The FlowLayoutPanel overload collects the methods from the queue's
 * ctrlMethod controls and hands them to the list overload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxtaLin.MethodClasses;

namespace IxtaLin
{
    class clsConditioningReminder
    {
        public static bool TaskUsesConditioningSolution(ctrlTaskBase task)
        {
            // The type check is an exact match, so a subclass of ctrlTaskSyringePump is not
            // recognized.
            if ((task.GetType() == typeof(ctrlTaskSyringePump)) && (((ctrlTaskSyringePump)task).Solution == clsPumpCommands.Condition))
                return true;
            else
                return false;
        }
        public static bool MethodUsesConditioningSolution(clsMethod method)
        {
            foreach (ctrlTaskBase task in method.Tasks)
            {
                if (TaskUsesConditioningSolution(task))
                    return true;
            }
            return false;
        }

        public static bool ShouldDisplayReminder(clsMethod methodToAdd, List<clsMethod> methodsOnTheQueue, int numberRunsUntilReminder, int numberRunsSinceLastConditioning)
        {
            int _numberRunsSinceLastConditioning = numberRunsSinceLastConditioning;
            // Adding a method that itself uses conditioning solution never needs a reminder.
            if (MethodUsesConditioningSolution(methodToAdd))
                return false;
            foreach (clsMethod method in methodsOnTheQueue)
            {
                // Methods of exact type clsMethodCond are not counted as runs, and they reset the
                // count only if they also use the solution.
                if( !MethodUsesConditioningSolution(method) && method.GetType() != typeof(clsMethodCond) )
                    _numberRunsSinceLastConditioning++;
                // A conditioning method in the queue resets the count, so only runs after the last
                // one matter. For example, with a limit of 5, 3 runs since the last conditioning
                // and a queue of 3 ordinary methods, the count is 6, which exceeds 5, so the
                // result is true.
                if (MethodUsesConditioningSolution(method))
                    _numberRunsSinceLastConditioning = 0;
            }
            // A limit of 0 turns the reminder off.
            if (numberRunsUntilReminder == 0)
                return false;
            if (_numberRunsSinceLastConditioning > numberRunsUntilReminder)
                return true;
            return false;
        }

        public static bool ShouldDisplayReminder(clsMethod methodToAdd, FlowLayoutPanel queue, int numberRunsUntilReminder, int numberRunsSinceLastConditioning)
        {
            List<clsMethod> methods = new List<clsMethod>();
            for (int i = 0; i < queue.Controls.Count; i++)
            {
                if (queue.Controls[i].GetType() == typeof(ctrlMethod))
                {
                    ctrlMethod c = (ctrlMethod)queue.Controls[i];
                    methods.Add(c.Method);
                }
                else            // check the queue for things that are not methods ( * should never happen *)
                {
                    // Any other control type aborts with an exception instead of being skipped.
                    throw new ArgumentException("ConditioningReminder: method queue contains non-ctrlMethod control.");
                }
            }
            return ShouldDisplayReminder(methodToAdd, methods, numberRunsUntilReminder, numberRunsSinceLastConditioning);
        }
    }
}
