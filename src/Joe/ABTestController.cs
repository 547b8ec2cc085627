/*
 * Reads A/B test settings from Swrve remote resources into properties that other components read.
 * Setup resets the properties to defaults, starts a session and registers those defaults as
 * resources. It then runs a coroutine that waits for a resource refresh, reads the attributes back
 * and broadcasts ABTestDataChangedMessage. With no Swrve service registered, every Swrve step is
 * skipped, the defaults stay and no message is sent.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

using Dalrovik.Guts;
using Dalrovik.Platform.Core;
using Dalrovik.Platform.Swrve;


namespace Joe
{
    public class ABTestController : MessageBehaviour
    {
        public string CohortName { get; private set; }
        public string TestName { get; private set; }

        public bool UseInfiniteContinues { get; private set; }
        public bool UseHealthMeter { get; private set; }

        private ISwrveService Swrve { get { return ServiceRegistry.GetService<ISwrveService>(); } }

        public override void Setup()
        {
            base.Setup();
            // These defaults must be set before PopulateDefaultResources, which sends their
            // current values as the resources' default attributes.
            CohortName = "unset";
            TestName = "unset";

            UseInfiniteContinues = false;
            UseHealthMeter = false;

            var swrve = Swrve;
            if (swrve != null)
            {
                // The session starts with an empty user ID.
                swrve.StartSession(string.Empty);
            }

            PopulateDefaultResources();
        }

        private void PopulateDefaultResources()
        {
            var swrve = Swrve;
            if (swrve == null)
            {
                return;
            }

            swrve.AddResource("cohort_info", new Dictionary<string, string>()
            {
                {"cohort_name", CohortName},
                {"test_name", TestName}
            });

            swrve.AddResource("gameplay_variables", new Dictionary<string, string>()
            {
                {"infinite_continues", BooleanExtensions.ToYesNoString(UseInfiniteContinues)},
                {"new_healthbar", BooleanExtensions.ToYesNoString(UseHealthMeter)}
            });

            RunCoroutine(Refresh(), true);
        }

        private IEnumerator Refresh()
        {
            var swrve = Swrve;
            if (swrve == null)
            {
                yield break;
            }

            // Waits until the native refresh reports back; the attributes below are read whatever
            // code it reports.
            yield return swrve.RefreshResources();

            CohortName = swrve.GetResourceAttribute("cohort_info", "cohort_name");
            TestName = swrve.GetResourceAttribute("cohort_info", "test_name");

            UseInfiniteContinues = swrve.GetResourceAttributeAsBool("gameplay_variables", "infinite_continues");
            UseHealthMeter = swrve.GetResourceAttributeAsBool("gameplay_variables", "new_healthbar");

            Debug.Log("ABTestController: CohortName " + CohortName);
            Debug.Log("ABTestController: TestName " + TestName);

            Debug.Log("ABTestController: UseInfiniteContinues " + UseInfiniteContinues);
            Debug.Log("ABTestController: UseHealthMeter " + UseHealthMeter);

            // Sent last so listeners see all four properties already updated.
            SendMessage(new ABTestDataChangedMessage());
        }
    }
}
