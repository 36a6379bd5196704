/*
 * Shows the season rules panel, filling its labels from localization each time it is shown and
 * closing through the base back navigation.
 */
namespace Sky.Privirex
{
    public class SeasonRuleHandler : IView
    {
        public static readonly string PrefabName = "SeasonRule";
        private static SeasonRuleHandler instance;
        public UILabel[] item;
        public static SeasonRuleHandler Instance
        {
            get
            {
                if (instance == null)
                    instance = InitInstance<SeasonRuleHandler>(PrefabName);
                return instance;
            }
        }

        public override void Enter()
        {
            base.Enter();
            Show();
        }
        public override void Exit()
        {
            base.Exit();
            Out();
        }

        public override void Show()
        {
            for (int i = 0; i < item.Length; i++)
            {
                // Label i takes localization entry 30 + i, so three labels read 30, 31 and 32. The
                // inspector order of the item array therefore decides which text goes where.
                item[i].text = localization.getValue(30 + i);
            }
            base.Show();
        }

        public override void Out()
        {
            base.Out();
        }

        public void onClickBtn_Exit()
        {
            BackView();
        }
    }
}
