namespace App11
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int drawerLayout = 2131034112;
			public const int toolbar = 2131034113;
			public const int content_frame = 2131034114;
			public const int leftDrawer = 2131034115;
			public const int tvRandom = 2131034116;
			public const int btnRandom = 2131034117;
			public const int spinner1 = 2131034118;
			public const int tvLenny = 2131034119;
			public const int spEarLeft = 2131034120;
			public const int spEyeLeft = 2131034121;
			public const int spMouth = 2131034122;
			public const int spEyeRight = 2131034123;
			public const int spEarRight = 2131034124;
			public const int tvCustom = 2131034125;
			public const int copy = 2131034126;
		}

		public partial class Layout
		{
			public const int Main = 2130903040;
			public const int fragment_1 = 2130903041;
			public const int fragment_2 = 2130903042;
			public const int fragment_3 = 2130903043;
			public const int spinner_item = 2130903044;
		}

		public partial class Menu
		{
			public const int OptionsMenu = 2131099648;
		}

		public partial class String
		{
			public const int openDrawer = 2131165184;
			public const int closeDrawer = 2131165185;
		}
	}
}
