using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using TMPro;
using UnityEngine.Purchasing;

public class Model : MonoBehaviour {
/// <summary>
/// Set in Awake, and other components reach the game data through it. If more than one Model is in
/// the scene, the last one to wake replaces the reference.
/// </summary>
static public Model model; //Публичная ссылка на себя для межкомпонентного межклассового взаимодействия
public double goldr; //Переменная, хранящая реальное количество игровой валюты(всегда должна быть делителем UCV)
public double waterr; //Переменная, хранящая реальное количество добывающей валюты(всегда должна быть делителем UCV)
public int jewelsr; //Переменная, хранящая реальное количество платной валюты(всегда должна быть делителем IDC)
public bool not_first_start; //Флаг того, что игра запускается не в первый раз
public int exp_level; //Уровень опыта игрока
public float expirience; //Текущий опыт игрока
/// <summary>
/// Many arrays below are sized with the literal 12 instead of this constant, so changing it alone
/// does not resize them.
/// </summary>
public const int tiles_all_count = 12; //Константа кол-ва плиток на поле
/// <summary>
/// Many per-farm arrays use the literal 4, and the save loops mix 4 with Farms_Count, so both must
/// change together.
/// </summary>
public const int farms_count = 4; //Константа кол-ва полей с урожаем для фарма
/// <summary>
/// The income, cost and build time tables each hold 30 entries to match this.
/// </summary>
public const int objects_count = 30; //Константа кол-ва видов обьектов на поле
public const int boxes_max_count = 15; //Константа максимального кол-ва коробок на почте
public const int number_of_chest_types = 5; //Константа кол-ва видов сундуков
public const int max_chest_rewards = 4; //Константа максимального кол-ва наград в сундуке
public const int mo_transmog_count = 8; //Константа кол-ва спрайтов трансмога
public const int tiles_prefabs_count = 20; //Константа кол-ва префабов плиток
public const int everyday_reward_tabs_count = 12; //Константа кол-ва табов ежедневной награды
public const int boost_types = 5; //Константа кол-ва типов бустов
public const int boost_instances = 9; //Константа кол-ва экземпляров бустеров
public const int gold_water_items_instances = 6; //Константа кол-ва предметов x2 роящего
public const int total_instances_in_jewels_menu = 15; //Константа кол-ва всех позиций алмазного меню
/// <summary>
/// Saves write the shown gold and water, and loads pass them back through the setters. A change to
/// this factor therefore rescales goldr and waterr while saved balances keep their shown value.
/// </summary>
private const double UNIVERSAL_COIN_VALUE = 0.05; //Модификатор номинала валюты
private const int INTERNAL_DIVISION_COEFFICIENT = 2; //Число на какое идет деление для округления чисел
/// <summary>
/// The stored goldr is twenty times the shown amount, because the getter multiplies by 0.05 and the
/// setter divides by it. Setting gold to 3 leaves goldr at 60, and reading gold turns 60 back into
/// 3. Code outside the setter that adds to goldr directly works in these scaled units.
/// </summary>
public double gold {get { return goldr * UNIVERSAL_COIN_VALUE; } set { goldr = value / UNIVERSAL_COIN_VALUE; } } //Геттер игровой валюты(всегда должен использоваться при считывании значения)
/// <summary>
/// Water is scaled the same way as gold. Setting water to 2.5 stores waterr as 50.
/// </summary>
public double water {get { return waterr * UNIVERSAL_COIN_VALUE; } set { waterr = value / UNIVERSAL_COIN_VALUE; } } //Геттер добывающей валюты(всегда должен использоваться при считывании значения)
public int jewels {get { return jewelsr; } set { jewelsr = value; } } //Геттер платной валюты(всегда должен использоваться при считывании значения)
public int Tiles_All_Count {get { return tiles_all_count; }} //Геттер константы плиток на поле
public int Farms_Count {get { return farms_count; }} //Геттер константы кол-ва полей с урожаем для фарма
public int Objects_Count {get { return objects_count; }} //Геттер кол-ва видов обьектов на поле
public int Managers_All_Count {get { return managers_all_count; }} //Геттер кол-ва всех менеджеров
public int Boxes_Max_Count {get { return boxes_max_count; }} //Геттер максимального кол-ва коробок на почте
public int Number_Of_Chest_Types {get { return number_of_chest_types; }} //Геттер кол-ва видов сундуков
public int Max_Chest_Rewards {get { return max_chest_rewards; }} //Геттер максимального кол-ва наград в сундуке
public const int upgrade_max_level = 600; //Константа максимального уровня улучшений(левел ап, скили)

public int pump_modifier; //Множитель кнопки помпы
/// <summary>
/// Five multipliers, one per boost type, the same length as boost_isActive and boost_timers.
/// </summary>
public readonly int[] boost_modifiers = new int[]{2, 5, 10, 25, 50}; //Множители бустов
/// <summary>
/// This and the other [12, 4] arrays are indexed [tile, farm], the same order the save keys use.
/// </summary>
public double[,] united_income = new double[12, 4]; //Общий доход объектов по полям
public int[] upgrade_x2_modifier = new int[4]; //Множители x2 золота по полям
public int[] upgrade_x2_water_modifier = new int[4]; //Множители x2 воды по полям
public int[] sun_modifier = new int[4]; //Множители бонуса ученых по полям
[Header("BOOSTERS")]
public bool[] boost_isActive = new bool[5]; //Флаги активности бустов
public int[] boost_timers = new int[5]; //Таймеры бустов
/// <summary>
/// Fifteen counters that pair by index with boosters_costs; they are saved as boosterscount0 to
/// boosterscount14.
/// </summary>
public int[] boosters_count = new int[15]; //Кол-ва бустеров в наличии
public readonly int[] boosters_costs = new int[]{100, 350, 2000, 300, 1000, 750, 1400, 1000, 1500, 250, 900, 3500, 12000, 100, 350}; //Цены бустеров в алмазах
/// <summary>
/// Nine durations, one per booster instance; boosters_times_mormalize pairs with these by index.
/// </summary>
public readonly int[] boosters_times = new int[]{1800, 7200, 43200, 1800, 7200, 1800, 3600, 900, 300}; //Время работы бустеров
public readonly int[] boosters_times_mormalize = new int[]{30, 2, 12, 30, 2, 15, 30, 1, 5}; //Время работы бустеров для отображения
public readonly int[] dm_jewels_giveway = new int[]{200, 1500, 4000, 10000}; //Кол-ва алмазов в паках алмазной горы
public readonly int[] dm_jewels_packs = new int[]{1500, 5000}; //Кол-ва алмазов в паках дуалбалк и мета
/// <summary>
/// Saved and loaded as text under boostersinfoboosterscost0 to 8; a save turns null entries into
/// empty strings.
/// </summary>
public string[] boostersinfo_boosters_cost = new string[9]; //Сохраненные цены бустеров магазина
public string[] boostersinfo_packs_cost = new string[2]; //Сохраненные цены паков магазина

public bool boostersinfo_prices_loaded; //Флаг удачной подгрузки цен элементов магазина
public GameObject well_main_go; //Ссылка на роящий объект сase
public GameObject wellgui_bar_go; //Ссылка на полоску собираемых ресурсов
public GameObject wellgui_bar_back_go ; //Ссылка на объект фона полоски собираемых ресурсов
public GameObject wellgui_text_go; //Ссылка на текст кол-ва собираемо ресурса
public Image wellgui_bar_image; //Ссылка на полоску отображения процесса роения
public TextMeshProUGUI wellgui_text; //Ссылка на текст кол-ва собираемо ресурса
public Vector3 wellgui_bar_position; //Позиция объекта полоски сбора валюты
public Vector3 wellgui_water_text_position; //Позиция текста кол-ва роящегося ресурса
public GameObject wellgui_particle_go; //Ссылка на объект партиклов роения
public ParticleSystem wellgui_particle; //Ссылка на систему партиклов роения 
public GameObject mailbox_main_go; //Ссылка на объект почты(корневой)
public Vector3 mailbox_reward_spawn_position; //Позиция объекта награды на почте
public Vector3 mailbox_boxes_count_text_position; //Позиция текста оставшихся коробок почты
public GameObject mailbox_boxes_count_image_go; //Ссылка на объект картинки оставшихся коробок почты

[Header("MAIN OBJECTS")]
public GameObject[] mo_main_go = new GameObject[12]; //Ссылки на корневые объекты на плитках
public double[,] mo_gold_collected = new double[12, 4]; //Собранное объектами золото
public int[,] mo_posID = new int[12, 4]; //Номера плиток объектов
public int[,] mo_water_level = new int[12, 4]; //Уровни воды объектов
public int[,] mo_speed_level = new int[12, 4]; //Уровни скорости объектов
public double[,] mo_speed_upgrade_accumulated_funds = new double[12, 4]; //Накопленные на улучшение скорости средства
public int[,] mo_objects_level = new int[12, 4]; //Уровни объектов
public bool[,] mo_spawn_positions = new bool[12, 4]; //Флаги занятости плиток
/// <summary>
/// Objects per farm. First start sets farm 0 to 1 and leaves the others at 0.
/// </summary>
public int[] mo_count = new int[4]; //Кол-ва объектов на полях
public GameObject[] mobjects_prefabs = new GameObject[30]; //Префабы объектов
public double[] mo_data_income_per_level = new double[30]; //Доходность объектов
public double[] mo_data_cost_per_level = new double[30]; //Стоимость объектов
public int[] mo_data_cd_per_level = new int[30]; //Время постройки объектов
public GameObject[] moview_progress_bar_go = new GameObject[12]; //Ссылки на объекты полосок прогресса
public GameObject[] moview_progress_bar_back_go = new GameObject[12]; //Ссылки на объекты фона полосок прогресса
public GameObject[] moview_gold_text_go = new GameObject[12]; //Ссылки на объекты текста золота
public GameObject[] moview_manager_skill_go = new GameObject[12]; //Ссылки на объекты скилла менеджера
public GameObject[] moview_manager_skilltimer_go = new GameObject[12]; //Ссылки на объекты таймера скилла менеджера
public GameObject[] moview_manager_skillback_go = new GameObject[12]; //Ссылки на объекты фона скилла менеджера
public GameObject[] moview_manager_skillbackload_go = new GameObject[12]; //Ссылки на объекты загрузки скилла менеджера
public GameObject[] moview_manager_skillfrontofback_go = new GameObject[12]; //Ссылки на объекты переднего плана скилла менеджера
public Image[] moview_manager_skillbackload_image = new Image[12]; //Ссылки на картинки загрузки скилла менеджера
public Image[] moview_manager_skill_image = new Image[12]; //Ссылки на картинки скилла менеджера
public Image[] moview_progress_bar = new Image[12]; //Ссылки на картинки полосок прогресса
public TextMeshProUGUI[] moview_gold_text = new TextMeshProUGUI[12]; //Ссылки на тексты золота
public TextMeshProUGUI[] moview_manager_skilltimer_text = new TextMeshProUGUI[12]; //Ссылки на тексты таймера скилла менеджера
public Color moview_green_color = Color.green; //Зеленый цвет отображения
public Color moview_red_color = Color.red; //Красный цвет отображения
public Vector3[] moview_positions_bar = new Vector3[12]; //Позиции полосок прогресса
public Vector3[] moview_positions_skill = new Vector3[12]; //Позиции скиллов менеджеров
public Vector3[] moview_positions_gold_image = new Vector3[12]; //Позиции картинок золота
public Vector3[] moview_positions_text = new Vector3[12]; //Позиции текстов золота
public Vector3[] moview_positions_particles = new Vector3[12]; //Позиции партиклов
public GameObject[] moview_particles_go = new GameObject[12]; //Ссылки на объекты партиклов
public ParticleSystem[] moview_particles = new ParticleSystem[12]; //Ссылки на системы партиклов
public ParticleSystemRenderer[] moview_particles_renders = new ParticleSystemRenderer[12]; //Ссылки на рендереры партиклов
public Material[] moview_particles_materials = new Material[20]; //Материалы партиклов
public GameObject[] moview_gold_particles_go = new GameObject[12]; //Ссылки на объекты партиклов золота
public ParticleSystem[] moview_gold_particles = new ParticleSystem[12]; //Ссылки на системы партиклов золота

[Header("TILES")]
public GameObject[] tiles_prefabs = new GameObject[20]; //Префабы плиток
public SpriteRenderer[] tiles_spr_renders = new SpriteRenderer[12]; //Ссылки на спрайт рендереры плиток
public Sprite[] tiles_on_sprites = new Sprite[12]; //Спрайты включенных плиток
public Sprite[] tiles_off_sprites = new Sprite[12]; //Спрайты выключенных плиток
public GameObject[] tiles_coins_images_go = new GameObject[12]; //Ссылки на объекты картинок монет плиток
public GameObject[] tiles_text_cost_go = new GameObject[12]; //Ссылки на объекты текстов цены плиток
public Image[] tiles_coins_images = new Image[12]; //Ссылки на картинки монет плиток
public TextMeshProUGUI[] tiles_text_cost = new TextMeshProUGUI[12]; //Ссылки на тексты цены плиток
public Vector3[] tiles_positions_images = new Vector3[12]; //Позиции картинок плиток
public Vector3[] tiles_positions_texts = new Vector3[12]; //Позиции текстов плиток

[Header("OBJECTS DATA")]
public Vector3[] tiles_objects_positions = new Vector3[12]; //Позиции объектов на плитках
/// <summary>
/// Filled in Start with -89 for tile 0 down to -100 for tile 11.
/// </summary>
public int[] tiles_order_levels = new int[12]; //Сортинг-слои объектов на плитках
public Vector3[] other_objects_positions = new Vector3[5]; //Позиции прочих объектов
public int[] other_order_levels = new int[5]; //Сортинг-слои прочих объектов
public double[] well_water_collected = new double[4]; //Собранная вода по полям
public float[] well_income_time = new float[4]; //Таймеры сбора воды по полям
public int[] mailbox_boxes_count = new int[4]; //Кол-ва коробок на почте по полям
public float[] mailbox_arrived_timer = new float[4]; //Таймеры прибытия коробок по полям
public GameObject[] mailboxui_rewards_go = new GameObject[3]; //Ссылки на объекты наград почты
public ChestRewardView[] mailboxui_rewards_view = new ChestRewardView[3]; //Ссылки на вью наград почты
public Image[] mailboxui_rewards_sprend = new Image[3]; //Ссылки на картинки наград почты
public Sprite[] sprites = new Sprite[5]; //Спрайты наград

[Header("MANAGERS")]
public int managers_count; //Счетчик объектов-моделей менеждеров, существующих в игре
public int managers_unemployed; //Счетчик свободных(безработных) менеджеров в игре
public int managers_buyed_count; //Счетчик куплиннных меннджеров
public const int managers_all_count = 48; //Всего зарегистрированных менеджеров
public GameObject manui_main_go; //Ссылка на объект меннеджерских табиков(корневой для окна)
public bool[,] managers_isActive = new bool[12, 4]; //Флаги наличия менеджеров на объектах
/// <summary>
/// Filled in Start with one price per manager index.
/// </summary>
public double[] managers_cost = new double[48]; //Стоимость менеджеров
public List<ManagerModel> managers = new List<ManagerModel>(); //Список всех менеджеров
public ManagerModel[,] managers_in_objects = new ManagerModel[12, 4]; //Менеджеры на объектах
public float[,] managers_skill_gold_modifiers = new float[12, 4]; //Множители золота от скиллов менеджеров
public float[,] managers_speed_modifiers = new float[12, 4]; //Множители скорости от менеджеров
public float[,] managers_income_modifiers = new float[12, 4]; //Множители дохода от менеджеров
public bool[,] managers_skill_isReady = new bool[12, 4]; //Флаги готовности скиллов менеджеров
public bool[,] managers_skill_isActive = new bool[12, 4]; //Флаги активности скиллов менеджеров
public int[,] managers_skill_timers = new int[12, 4]; //Таймеры скиллов менеджеров
public int[,] managers_skill_cd_timers = new int[12, 4]; //Таймеры перезарядки скиллов менеджеров
public GameObject[] manui_tabs_go = new GameObject[12]; //Ссылки на объекты табиков менеджеров
public Image[] manui_tabs_image = new Image[12]; //Ссылки на картинки табиков менеджеров
public Image[] manui_tabs_manager_image = new Image[12]; //Ссылки на картинки менеджеров в табиках
public ManagerTabView[] manui_tabs_view = new ManagerTabView[12]; //Ссылки на вью табиков менеджеров
public TextMeshProUGUI[] manui_tabs_level_text = new TextMeshProUGUI[12]; //Ссылки на тексты уровня в табиках
public TextMeshProUGUI[] manui_tabs_status_text = new TextMeshProUGUI[12]; //Ссылки на тексты статуса в табиках
public Sprite[] manui_active_skills_sprites = new Sprite[2]; //Спрайты активных скиллов
public Sprite[] manui_managers_sprites = new Sprite[9]; //Спрайты менеджеров
public Sprite[] manui_managers_rarity_sprites = new Sprite[4]; //Спрайты рарности менеджеров

[Header("MANAGERS MENU")]
public GameObject manmenu_main_go; //Ссылка на объект экрана менеджерского меню(корневой)
public TextMeshProUGUI manmenu_main_text; //Ссылка на текст шапки главного менеджерской менюшки
public GameObject manmenu_selected_main_go; //Ссылка на объект экрана подточки экрана выбранного менеджера
public TextMeshProUGUI manmenu_selected_label_text; //Ссылка на текст шапки окна менжера
public TextMeshProUGUI manmenu_selected_level_text; //Ссылка на текст уровня текущего менеджера
public TextMeshProUGUI manmenu_selected_rarity_text; //Ссылка на текст основных эффектов текущего менеджера
public TextMeshProUGUI mamenu_selected_unhire_button_text; //Ссылка на текст увольнятельной кнопки
public Image manmenu_selected_manager_back_of_icon_image; //Ссылка на картинку рарности выбранного менеджера
public Image manmenu_selected_manager_icon_image; //Ссылка на картинку выбранного менеджера
public TextMeshProUGUI manmenu_selected_passive_label_text; //Ссылка на текст шапки пассивного скилла
public TextMeshProUGUI manmenu_selected_passive_effect1_text; //Ссылка на текст первого скилла первого типа
public TextMeshProUGUI manmenu_selected_passive_effect2_text; //Ссылка на текст первого скилла второго типа
public TextMeshProUGUI manmenu_selected_active_label_text; //Ссылка на текст шапки активного скилла
public TextMeshProUGUI manmenu_selected_active_effect_text; //Ссылка на текст эффекта активного скилла
public TextMeshProUGUI manmenu_selected_levelup_text; //Ссылка на текст апгрейдного объекта
public TextMeshProUGUI manmenu_selected_levelup_button_cost_text; //Ссылка на текст цены апгрейдного объекта
public TextMeshProUGUI manmenu_hire_button_text; //Ссылка на текст кнопки найма
public TextMeshProUGUI manmenu_hire_cost_text; //Ссылка на текст цены найма
public TextMeshProUGUI manmenu_unsel_label_text; //Ссылка на текст шапки панели свободных менеджеров
public SmartScrollController manmenu_unsel_smart_scroll; //Ссылка на скролл юай свободных менеджеров(включен в состав намного больше привычного скролла)
public GameObject manmenu_delete_window_go; //Ссылка на объект окна менеджера
public TextMeshProUGUI manmenu_delete_window_label_text; //Ссылка на текст шапки окна менеджера
public TextMeshProUGUI manmenu_delete_window_description_text; //Ссылка на текст описания окна менеджера
public TextMeshProUGUI manmenu_delete_window_yes_button_text; //Ссылка на текст кнопки согласия окна менеджера
public TextMeshProUGUI manmenu_delete_window_no_button_text; //Ссылка на текст кнопки отказа окна менеджкра
public List<ManagerModel> manmenu_unsel_manmodels = new List<ManagerModel>(); //Список свободных менеджеров
public GameObject[] manmenu_unsel_tabs_go = new GameObject[5]; //Ссылки на объекты табов свободных менеджеров
public RectTransform[] manmenu_unsel_tabs_rt = new RectTransform[5]; //Ссылки на ректтрансформы табов свободных менеджеров
public int[] manmenu_tabs_ids = new int[5]; //Номера менеджеров в табах
public ManagerDeleteButtonView[] manmenu_delete_button_view = new ManagerDeleteButtonView[5]; //Ссылки на вью кнопок увольнения
public UnselButtonView[] manmenu_unsel_tab_button_view = new UnselButtonView[5]; //Ссылки на вью кнопок выбора
public TextMeshProUGUI[] manmenu_unsel_tab_level_text = new TextMeshProUGUI[5]; //Ссылки на тексты уровня в табах
public TextMeshProUGUI[] manmenu_unsel_tab_skill_label_text = new TextMeshProUGUI[5]; //Ссылки на тексты шапки скилла в табах
public TextMeshProUGUI[] manmenu_unsel_tab_skull_description_text = new TextMeshProUGUI[5]; //Ссылки на тексты описания скилла в табах
public TextMeshProUGUI[] manmenu_unsel_tab_select_button_text = new TextMeshProUGUI[5]; //Ссылки на тексты кнопок выбора в табах
public Image[] manmenu_unsel_tab_back_image = new Image[5]; //Ссылки на картинки фона в табах
public Image[] manmenu_unsel_tab_manager_image = new Image[5]; //Ссылки на картинки менеджеров в табах

[Header("USER INTERFACE")]
////Здесь описаны ссылки на интерфейсы всего, что относится к игровому миру
public GameObject ui_canvas; //Ссылка на корневой объект всего игрового интерфейса
public GameObject upgrades_canvas; //Ссылка на корневой объект магазинов и прочего
public GameObject gui_canvas; //Ссылка на корневой объект менюшек, где можно давать примечательно-игровые нажатия
public GameObject ui_exp_bar_go; //Ссылка на объект опыта, видимый во всех режимах GUI
public GameObject ui_currency_bar_gold_go; //Ссылка на объект валюты, видимый во всех режимах GUI
public GameObject ui_currency_bar_water_go; //Ссылка на объект валюты, видимый во всех режимах GUI
public GameObject ui_currency_bar_jewels_go; //Ссылка на объект валюты, видимый во всех режимах GUI
public GameObject ui_button_upgmenu; //Ссылка на объект кнопки магазина улучшений, видимый во всех режимах GUI
public GameObject ui_button_chestmenu; //Ссылка на объект кнопки магазина сундуков, видимый во всех режимах GUI
public GameObject ui_button_settingsmenu; //Ссылка на объект кнопки магазина настроек, видимый во всех режимах GUI
public GameObject ui_bitton_rb; //Ссылка на объект кнопки магазина редких бустов, видимый во всех режимах GUI
public GameObject ui_button_map; //Ссылка на объект кнопки магазина карты, видимый во всех режимах GUI
public GameObject ui_transmog_button; //Ссылка на объект кнопки магазина трансмога, видимый во всех режимах GUI
public GameObject ui_button_managers; //Ссылка на объект кнопки магазина менеджеров, видимый во всех режимах GUI
public GameObject ui_button_speed; //Ссылка на объект кнопки магазина улучшений URTP, видимый во всех режимах GUI
public GameObject ui_button_water;//Ссылка на объект кнопки магазина улучшений RTW, видимый во всех режимах GUI
public Image ui_exp_progress_image; //Ссылка на картинку прогресса опыта, видимый во всех режимах GUI
public TextMeshProUGUI ui_exp_bar_text; //Ссылка на текст опыта, видимый во всех режимах GUI
public TextMeshProUGUI ui_currency_bar_gold_text; //Ссылка на текст валюты, видимый во всех режимах GUI
public TextMeshProUGUI ui_currency_bar_water_text; //Ссылка на текст валюты, видимый во всех режимах GUI
public TextMeshProUGUI ui_currency_bar_jewels_text; //Ссылка на текст валюты, видимый во всех режимах GUI
public GameObject buffbar_go; //Ссылка на объект панели починки
public TextMeshProUGUI buffbar_description_text; //Ссылка на текст описания панели починки
public TextMeshProUGUI buffbar_timer_text; //Ссылка на таймер панели починки
public GameObject ui_info_window_go; //Ссылка на корневой объект вспылывающего окошка
public TextMeshProUGUI ui_info_window_text; //Ссылка на текст вспылывающего окошка
public GameObject ui_everyday_reward_button; //Ссылка на объект кнопки коробочек
public GameObject ui_chest_indicator_go; //Ссылка на объект индикатора наличия сундуков для открытия
public GameObject spui_speed; //Ссылка на объект панели улучшений RTP
public GameObject waui_water; //Ссылка на объект панели выбора улучений RTW

[Header("SPEED UPGRADE UI")]
public GameObject[] spui_tabs_go = new GameObject[12]; //Ссылки на объекты табов улучшения скорости
public Image[] spui_tabs_progressbar_images = new Image[12]; //Ссылки на картинки прогресса табов улучшения скорости
public Image[] spui_tabs_images = new Image[12]; //Ссылки на картинки табов улучшения скорости
public SpeedTabAcsView[] spui_tabs_view = new SpeedTabAcsView[12]; //Ссылки на вью табов улучшения скорости
public TextMeshProUGUI[] spui_tabs_description_text = new TextMeshProUGUI[12]; //Ссылки на тексты описания табов улучшения скорости
public TextMeshProUGUI[] spui_tabs_percent_text = new TextMeshProUGUI[12]; //Ссылки на тексты процентов табов улучшения скорости
public TextMeshProUGUI[] spui_tabs_cost_text = new TextMeshProUGUI[12]; //Ссылки на тексты цены табов улучшения скорости

[Header("LEVEL UPGRADE UI")]
public int[,] waui_building_cooldown = new int[12, 4]; //Таймеры постройки объектов
public bool[,] waui_building_isBuyed = new bool[12, 4]; //Флаги покупки постройки объектов
public GameObject[] waui_tabs_go = new GameObject[12]; //Ссылки на объекты табов улучшения уровня
public GameObject[] waui_tabs_buttons_go = new GameObject[12]; //Ссылки на объекты кнопок табов улучшения уровня
public GameObject[] waui_tabs_cost_texts_go = new GameObject[12]; //Ссылки на объекты текстов цены табов улучшения уровня
public GameObject[] waui_tabs_gold_images_go = new GameObject[12]; //Ссылки на объекты картинок золота табов улучшения уровня
public Image[] waui_tabs_button_images = new Image[12]; //Ссылки на картинки кнопок табов улучшения уровня
public Image[] waui_tabs_images = new Image[12]; //Ссылки на картинки табов улучшения уровня
public SpeedTabView[] waui_tabs_view = new SpeedTabView[12]; //Ссылки на вью табов улучшения уровня
public TextMeshProUGUI[] waui_tabs_object_level_text = new TextMeshProUGUI[12]; //Ссылки на тексты уровня объектов
public TextMeshProUGUI[] waui_tabs_description_text = new TextMeshProUGUI[12]; //Ссылки на тексты описания табов улучшения уровня
public TextMeshProUGUI[] waui_tabs_cost_text = new TextMeshProUGUI[12]; //Ссылки на тексты цены табов улучшения уровня
public TextMeshProUGUI[] waui_tabs_button_text = new TextMeshProUGUI[12]; //Ссылки на тексты кнопок табов улучшения уровня

[Header("SWITCH TABS")]
public GameObject swt_main_go; //Ссылка на корневой объект свитч табиков обшего
public Image[] swt_tabs_images = new Image[2]; //Ссылки на картинки внутренних табиков общего

[Header("JEWELS MENU")] 
public GameObject upg_jewels_main_go; //Ссылка на корневой объект донат магазина
public GameObject dark_back; //Ссылка на фоновую картинку донат окошка
public LayoutGroupController upg_lgc; //Ссылка на скролл юай окна алмазного меню
public GameObject upg_accept_window_go; //Ссылка на объект окна выбранного улучшения
public Image upg_accept_object_image; //Ссылка на картинку объекта выбора в окне
public TextMeshProUGUI upg_accept_label_text; //Ссылка на текст шапки окна
public TextMeshProUGUI upg_accept_description_text; //Ссылка на текст описания объекта в окне
public TextMeshProUGUI upg_accept_cost_text; //Ссылка на текст стоимости улучшения
/// <summary>
/// Sized by boost_instances, giving one text per booster instance.
/// </summary>
public TextMeshProUGUI[] upg_jewels_button_texts = new TextMeshProUGUI[boost_instances]; //Ссылки на текста кнопок покупки улучшения
public TextMeshProUGUI[] upg_jewels_duration_texts = new TextMeshProUGUI[boost_instances]; //Ссылки на текста продолжительности улучшений
public Sprite[] upg_jewels_boosters_sprites = new Sprite[boost_instances]; //Ссылки на изображения улучшений
public TextMeshProUGUI[] upg_jewels_gold_water_items_button_texts = new TextMeshProUGUI[gold_water_items_instances]; //Ссылки на текста кнопок покупки улучшения роящего
public TextMeshProUGUI[] upg_jewels_gold_water_items_info_texts = new TextMeshProUGUI[gold_water_items_instances]; //Ссылки на текст описания улучшения роящего

public GameObject[] dm_buy_button_go = new GameObject[2]; //Ссылки на корневые объекты кнопок покупки дополнительных отображающихся характеристик плюшек донатного магазина
public TextMeshProUGUI[] dm_buy_button_text = new TextMeshProUGUI[2]; //Ссылки на тексты кнопок покупки дополнительных отображающихся характеристик плюшек донатного магазина
public GameObject dm_main_go; //Ссылка на корневой объект главного донатного магазина   
public GameObject dm_exit_button_go; //Ссылка на корневой объект кнопки выхода главного донатного магазина   
public LayoutGroupController dm_lgc; //Ссылка на скролл юай главного донатного магазина 
public TextMeshProUGUI dm_label_text; //Ссылка на тексты главного донатного магазина 
public TextMeshProUGUI dm_special_text; //Ссылка на тексты главного донатного магазина 
public TextMeshProUGUI dm_main_offer_text; //Ссылка на тексты главного донатного магазина 
public Image dm_main_window_image; //Ссылка на картинку окна главного донатного магазина
public TextMeshProUGUI[] dm_tabs_text = new TextMeshProUGUI[5]; //Ссылки на тексты табиков главного донатного магазина 
public Image[] dm_tabs_images = new Image[4]; //Ссылки на картинки табиков главного донатного магазина 
public Image[] dm_tabs_tab_images = new Image[5]; //Ссылки на картинки подложек табиков главного донатного магазина 
public GameObject df_main_go; //Ссылка на корневой объект донатного доп. магазина (алмазная гора)
public LayoutGroupController df_lgc; //Ссылка на скролл юай донатного доп. магазина
/// <summary>
/// Kept and saved as an int under firstchestbuyed; first start sets it to 0.
/// </summary>
public int first_chest_buyed; //Ссылка на флаг куплен ли хоть один пак в донате
public Sprite[] dmm_main_window_sprite = new Sprite[2]; //Ссылка на картинки окон доната дуалбалк и мета
public Sprite[] dmm_tabs_sprites = new Sprite[2]; //Ссылка на картинки подложек табиков доната дуалбалк и мета
public TextMeshProUGUI[] df_packs_label_texts = new TextMeshProUGUI[2]; //Ссылка на тексты заголовков доп. табов доната
public TextMeshProUGUI[] df_packs_moreinfo_texts = new TextMeshProUGUI[2];//Ссылки на тексты описаний доп. табов доната
public TextMeshProUGUI[] df_tabs_cost_texts = new TextMeshProUGUI[4];//Ссылки на тексты цен табов алмазной горы
public string[] df_model_saved_costs = new string[4];//Ссылки на сохраненки цен табов алмазной горы

public GameObject chests_menu_go; //Ссылка на корневой объект окна сундуков
[Header("CHEST MENU")]
public int[] chests_count = new int[5]; //Ссылка на кол-ва сундуков в наличии
public int[] chests_chest_cost = new int[5]; //Ссылки на цены сундуков
public GameObject chests_open_button_go; //Ссылка на объект кнопки покупки сундуков
public GameObject chests_selected_chest_imagefield_go; //Ссылка на объект поля картинки сундука
public Sprite[] chests_sprites = new Sprite[5]; //Ссылки на картинки сундуков
public GameObject[] chests_tab_cost_text_go = new GameObject[5]; //Ссылки на корневые объекты текстов цены сундуков
public GameObject[] chests_tab_count_image_go = new GameObject[5]; //Ссылки на корневые объекты картинок кол-ва сундуков в наличии
public TextMeshProUGUI chests_open_button_text; //Ссылка на текст кнопки покупки сундуков
public TextMeshProUGUI[] chests_drop_info_texts = new TextMeshProUGUI[6]; //Ссылки на тексты информации о наградах
public Image chests_selected_chest_image; //Ссылка на картинку объекта изображения превью сундука
public GameObject chests_drop_info_go; //Ссылка на корневой объект информации о наградах
public GameObject[] chests_rewards_tab_go = new GameObject[4]; //Ссылки на корневые объекты табов ревардов сундука
public TextMeshProUGUI[] chests_rewards_count_text = new TextMeshProUGUI[4]; //Ссылки на тексты количеств наград сундуков
public Image[] chests_rewards_images = new Image[4]; //Ссылки на картинки объктов изображения ревардов
public ChestRewardView[] chests_rewards_view = new ChestRewardView[4]; //Ссылки на объекты вью ревардов сундуков
public TextMeshProUGUI[] chests_tab_count_text = new TextMeshProUGUI[5]; //Ссылки на тексты к-ва сундуков в наличии
public TextMeshProUGUI[] chests_tab_cost_text = new TextMeshProUGUI[5]; //Ссылки на тексты цен сундуков

public SpriteRenderer wm_main_fon_spriterenderer; //Ссылка на спрайт рендерер объекта выбора поля(фоновой картинки)
public GameObject wm_main_go; //Ссылка на рути-объект объекта выбора поля(фоновой картинки) 
public GameObject wm_main_gui_go; //Ссылка на корневой гуй-объект объекта выбора поля(фоновой картинки) 
[Header("WORLD MAP")]
public Sprite[] wm_main_fon = new Sprite[farms_count]; //Ссылки на спрайты обьектов выбора поля(фоновые картинки)
public bool[] wm_farm_isBuyed = new bool[farms_count]; //Ссылка на флаги куплен-нет выбора поля(фоновой картинки)
/// <summary>
/// Filled in Start; farm 0 costs 0.
/// </summary>
public double[] wm_farm_costs = new double[farms_count]; //Ссылки на цены выбора поля(фоновой картинки)
public GameObject[] wmview_farm_lock_image_go = new GameObject[farms_count]; //Ссылки на корневые объекты картинки замка поля
public GameObject[] wmview_farm_image_go = new GameObject[farms_count]; //Ссылки на рути-объекты картинки поля(горелки)
public GameObject[] wmview_farm_button_go = new GameObject[farms_count]; //Ссылки на корневые объекты кнопки выбора поля(артефакта)
public GameObject[] wmview_farm_text_cost_go = new GameObject[farms_count]; //Ссылки на корневые объекты текста цены выбора поля
public TextMeshProUGUI[] wmview_farm_costs = new TextMeshProUGUI[farms_count]; //Ссылки на тексты цен выбора поля(фоновой картинки)
public TextMeshProUGUI[] wmview_farm_button_text = new TextMeshProUGUI[farms_count]; //Ссылки на тексты кнопок выбора поля(фоновой картинки)
public Vector3[] wmview_positions_farm_image = new Vector3[farms_count]; //Ссылки на позиции рути-объектов картинки поля(горелки)
public Vector3[] wmview_positions_farm_button = new Vector3[farms_count]; //Ссылки на позиции рути-объектов кнопки выбора поля(артефакта)
public Vector3[] wmview_positions_farm_cost_text = new Vector3[farms_count]; //Ссылки на позиции рути-текста цены выбора поля

public GameObject transmog_main_go; //Ссылка на корневой объект трансмога, в котором есть меню трансмога и меню выбора
[Header("TRANSMOG MENU")]
public GameObject transmog_mo_select_window; //Ссылка на корневой объект окна выбора трансмогового объекта
[Header("TRANSMOG")]
public bool[,] transmog_mo_isActive = new bool[tiles_all_count, 4]; //Ссылка на флаг в свободен ли данный тип обьекта
public bool[] transmog_mo_isOpen = new bool[tiles_prefabs_count]; //Ссылка на флаг открыт ли данный тип обьекта
public int[,] transmog_mo_id = new int[tiles_all_count, 4]; //Ссылка на id типов обьектов
public Sprite[] transmog_sprites = new Sprite[mo_transmog_count]; //Ссылка на спрайты типов обьектов
public GameObject[] transmog_mo_icon_go = new GameObject[12]; //Ссылка на корневые объекты иконки типа обьекта
public Image[] transmog_menu_mo_tabs_images = new Image[tiles_prefabs_count]; //Ссылка на картинку подложки для дальнейшего изменения цвета ее
public Image[] transmog_menu_mo_objects_images = new Image[tiles_prefabs_count]; //Ссылка на картинку дальнейшего изменения цвета ее

[Header("BUFFS")]
public GameObject buff_sun_go; //Ссылка на корневой объект бонуса ученых
public GameObject buff_sunrays_go; //Ссылка на объект партиклов бонуса ученых
public GameObject buff_pump_go; //Ссылка на корневой объект бонуса насоса
public bool[] buff_sun_isActive = new bool[4]; //Ссылка на массив активен ли бонус ученых
public int[] buff_sun_timer = new int[4]; //Ссылка на массив таймера бонуса ученых
public bool buff_pump_isActive; //Ссылка на флаг активирована ли нагнетательная цистерна
public int buff_pump_timer; //Ссылка на таймер нагнетательной цистерны
public bool[] buff_donate_pack_isBuyed = new bool[2]; //Ссылка на пак куплен ли дуалбалк и мета
public bool buff_donate_x2_isBuyed; //Ссылка на пак куплен ли х2 меховешек

public GameObject buffview_window_go; //Ссылка на корневой объект окна доната, показанного пользователю
public TextMeshProUGUI buffview_label_text; //Ссылка на текст заголовка окна доната, показанного пользователю
public TextMeshProUGUI buffview_description_text; //Ссылка на текст описания окна доната, показанного пользователю
public TextMeshProUGUI buffview_button_text; //Ссылка на текст кнопки окна доната, показанного пользователю
public Sprite[] buffviewew_image_sprites = new Sprite[2]; //Ссылки на спрайты картинок окна доната, показанного пользователю
public Image buffview_image; //Ссылка на картинку окна доната, показанного пользователю
public GameObject bufflist_go; //Ссылка на объект списка текущих бонусов
public TextMeshProUGUI bufflist_label_text; //Ссылка на текст заголовка списка текущих бонусов
public TextMeshProUGUI bufflist_timer_label_text; //Ссылка на текст заголовка таймеров списка текущих бонусов
public TextMeshProUGUI bufflist_buff_label_text; //Ссылка на текст заголовка бонусов списка текущих бонусов
public TextMeshProUGUI[] bufflist_timers_text = new TextMeshProUGUI[6]; //Ссылки на текст доступных бонусов в списке текущих бонусов
public TextMeshProUGUI[] bufflist_buffs_text = new TextMeshProUGUI[6]; //Ссылки на текст доступных бонусов в списке текущих бонусов
public GameObject[] bufflist_timers_text_go = new GameObject[6]; //Ссылки на корневые объекты текста доступных бонусов в списке текущих бонусов
public GameObject[] bufflist_buffs_text_go = new GameObject[6]; //Ссылки на корневые объекты текста доступных бонусов в списке текущих бонусов
public int pm_time_remaining; //Ссылка на таймер фонового заказа почты
public int pm_delivery_type_accepted; //Ссылка на тип взятого фонового заказа
public bool pm_isDelivered; //Ссылка на флаг наличия заказа почты
/// <summary>
/// The setter also shows the mailbox box image for true and hides it for false. Writing
/// pm_isDelivered directly changes only the flag.
/// </summary>
public bool pm_isDeliveredM{get { return pm_isDelivered; } set{ pm_isDelivered = value; if(value){mailbox_boxes_count_image_go.SetActive(true);}else{mailbox_boxes_count_image_go.SetActive(false);}}} //Ссылка на флаг наличия заказа почты
/// <summary>
/// Start fills entries 1 to 13; entry 0 stays 0.
/// </summary>
public int[] pm_delivery_times_by_type = new int[14]; //Времена заказа почты для урожайных типов
public int[] pm_delivery_saves = new int[5]; //Сохраненные данные заказов почты

[Header("POST VIEW")]
public GameObject post_main_go; //Ссылка на корневой объект окна канцен
public GameObject post_main_tabs_field_go; //Ссылка на корневой объект окна анонса
public GameObject post_main_timer_go; //Ссылка на корневой объект таймера почты
public GameObject post_main_accept_button_go; //Ссылка на корневой объект кнопки почты
public TextMeshProUGUI post_main_timer_text; //Ссылка на текст таймера почты
public TextMeshProUGUI post_main_accept_button_text; //Ссылка на текст кнопки почты
public TextMeshProUGUI post_tabsfield_label_text; //Ссылка на текст шапки анонса
public TextMeshProUGUI post_menu_label_text; //Ссылка на текст шапки окна канцены
public GameObject[] post_tabs_go = new GameObject[5]; //Ссылки на корневые объекты табов почты
public RectTransform[] post_tabs_rt = new RectTransform[5]; //Ссылки на риттранзформы табов почты
public CellSizeControllerPostMenu[] post_tabs_csc = new CellSizeControllerPostMenu[5]; //Ссылки на чуйные скрипты (на размеры) табов почты
public CellSizeVerticalController post_csvc; //Ссылка на чуйный скрипт (на размеры) окна анонса
public TextMeshProUGUI[] post_tabs_label_text = new TextMeshProUGUI[5]; //Ссылки на тексты заголовков табов почты
public TextMeshProUGUI[] post_tabs_time_text = new TextMeshProUGUI[5]; //Ссылки на тексты таймеров табов почты
public TextMeshProUGUI[] post_tabs_button_text = new TextMeshProUGUI[5]; //Ссылки на тексты кнопок табов почты
public GameObject[,] post_rewards_tabs_go = new GameObject[5,5]; //Ссылки на корневые объекты табов ревардов почты
public Image[,] post_rewards_tabs_image = new Image[5,5]; //Ссылки на картинки объктов изображения наград почты
public GameObject[] pr_rewards_tabs_go = new GameObject[5]; //Ссылки на корневые объекты табов ревардов окна результата почты
public ChestRewardView[] pr_cr_view = new ChestRewardView[5]; //Ссылки на объекты вью ревардов окна результата почты
public TextMeshProUGUI[] pr_rewards_tabs_text = new TextMeshProUGUI[5]; //Ссылка на текст корневого объекта результата окна почты
public Image[] pr_rewards_tabs_image = new Image[5]; //Ссылка на картинку шапки окна результата почты
public GameObject pr_main_go; //Ссылка на корневой объект окна результата почты
public const int post_tabs_count = 5; //Константное кол-во табов окна почты
public const int post_tabs_rewards_count = 5; //Константное кол-во ревардов табов окна почты
public const int post_open_tabs_upgrade_max_level = 5; //Констатное максимальное значение прококов декларирования открытия табов партнерки
public const int post_rewards_field_tabs_count = 5; //Ссылка на константу кол-ва табов донатного меню


[Header("LANGUAGES")]
public Dictionary <int, string> tr_data; //Переводы
/// <summary>
/// 0 selects English and 1 Russian; any other value loads English.
/// </summary>
public int LANGUAGE_ID; //Номер текущего языка
private string tr_raw; //Переводы сырые из json
/// <summary>
/// Set by the first translation load so m_GameInit runs only once.
/// </summary>
private bool isFirstTranslateLoad = false; //Первый запуск перевода

public const int settings_main_items = 4; //Константа кол-ва кнопок главного меню настроек
public const int settings_language_items = 2; //Константа кол-ва кнопок окна языка
public GameObject settings_main_go; //Ссылка на корневой объект меню настроек
public GameObject settings_version_go; //Ссылка на корневой объект окна версии игры и доп инфы
public TextMeshProUGUI settings_label_text; //Ссылка на текст шапки главного меню настроек
public TextMeshProUGUI settings_version_text; //Ссылка на текст окна версии игры и доп инфы
public TextMeshProUGUI[] settings_disc_text = new TextMeshProUGUI[settings_main_items]; //Ссылки на текст кнопок главного меню настроек
public TextMeshProUGUI[] settings_language_texts = new TextMeshProUGUI[settings_language_items]; //Ссылки на текст кнопок меню языка
public GameObject[] settings_buttons_go = new GameObject[settings_main_items]; //Ссылки на корневые объекты кнопок главного меню настроек
public GameObject[] settings_language_buttons_go = new GameObject[settings_language_items]; //Ссылки на корневые объекты кнопок меню языков
public GameObject[] settings_desc_texts_go = new GameObject[settings_main_items]; //Ссылки на корневые объекты текстов кнопок главного меню настроек
public GameObject[] settings_language_texts_go = new GameObject[settings_language_items]; //Ссылки на корневые объекты текстов меню языков
public Image settings_sound_button_image; //Ссылка на корневым объект иконки кнопки звука
[Header("SETTINGS")]
public bool SoundEnable; //Ссылка на флаг работы звука

public GameObject offline_farm_main_go; //Ссылка на корневой объект окна результата оффлайн фарма
public TextMeshProUGUI offline_farm_label_text; //Ссылка на текст шапки окна результата оффлайн фарма
public TextMeshProUGUI offline_farm_youget_text; //Ссылка на текст заголовка окна результата оффлайн фарма
public TextMeshProUGUI offline_farm_rewards_text; //Ссылка на текст значений (продолжительность и валюта) окна результата оффлайн фарма
public TextMeshProUGUI offline_farm_button_no_text; //Ссылка на текст отрицательной кнопки окна результата оффлайн фарма
public TextMeshProUGUI offline_farm_button_yes_text; //Ссылка на текст положительной кнопки окна результата оффлайн фарма
[Header("OFFLINE FARM")]
private long OFFLINE_FARM_IDC; //Ссылка на максимальный оффлайн фарм

[Header("AUDIO SOURCE")]
public AudioSource[] as_tile_click_audio = new AudioSource[12]; //Ссылка на аудиоисточники при работе с плитками
public AudioSource as_button_click; //Ссылка на аудиоисточник при клике кнопкой
public AudioSource as_chest_open_click; //Ссылка на аудиоисточник при открытии сундука
private UnityEngine.Events.UnityAction button_click_action; //Обработчик звука нажатия кнопок



/// <summary>
/// Unity runs Awake before any Start in the scene, so the static model reference is in place before
/// other components use it in their Start. Controller.controller must already be set at this point,
/// since its Button_Click is bound below.
/// </summary>
void Awake(){
model = this;
//Поиск корневых объектов наград табов почты
int i=0; 
int g=0;
g=1;
for(;g<=5;g++){
i=1;
for(;i<=5;i++){
// Scene objects are named with the tab number first and the reward number last, both counting from
// 1. They are stored at zero-based indices, so "2PostRewardTab3" lands in slot [1, 2].
// GameObject.Find returns null for a missing name, which leaves that slot null.
post_rewards_tabs_go[g-1,i-1] = GameObject.Find(g+"PostRewardTab"+i);
}
}
//Поиск картинок наград табов почты
g=1;
for(;g<=5;g++){
i=1;
for(;i<=5;i++){
// All 25 image objects must exist and carry an Image, because GetComponent is called directly on
// the Find result.
post_rewards_tabs_image[g-1,i-1] = GameObject.Find(g+"PostRewardTabImage"+i).GetComponent<Image>();
}
}
button_click_action += new UnityEngine.Events.UnityAction(Controller.controller.Button_Click);
// FindObjectsOfType returns only active objects. Buttons that are inactive at this moment, or are
// created later, do not get the click sound from here.
Button[] buttons = FindObjectsOfType<Button>();
foreach(Button b in buttons)
{
    // The one shared delegate is added to each button, so a button found twice would play the
    // click twice.
    b.onClick.AddListener(button_click_action);
}  
}



void Start () {//Старт игры
//Далее установка сортинг-слоёв для объектов
tiles_order_levels[0] = -89;
tiles_order_levels[1] = -90;
tiles_order_levels[2] = -91;
tiles_order_levels[3] = -92;
tiles_order_levels[4] = -93;
tiles_order_levels[5] = -94;
tiles_order_levels[6] = -95;
tiles_order_levels[7] = -96;
tiles_order_levels[8] = -97;
tiles_order_levels[9] = -98;
tiles_order_levels[10] = -99;
tiles_order_levels[11] = -100;
int i=0;
////Установка позиций для объектов
i=0;
// The twelve base points are indexed by tile number. Every per-tile position list below repeats
// them in the same order with a fixed offset, so moving a tile means editing all seven lists.
tiles_objects_positions[i] = new Vector3(1.56f, -3.36f, 0);
i++;
tiles_objects_positions[i] = new Vector3(3.36f, -2.49f, 0);
i++;
tiles_objects_positions[i] = new Vector3(5.1f, -1.62f, 0);
i++;
tiles_objects_positions[i] = new Vector3(-0.32f, -2.49f, 0);
i++;
tiles_objects_positions[i] = new Vector3(1.47f, -1.62f, 0);
i++;
tiles_objects_positions[i] = new Vector3(3.21f, -0.75f, 0);
i++;
tiles_objects_positions[i] = new Vector3(-2.11f, -1.62f, 0);
i++;
tiles_objects_positions[i] = new Vector3(-0.32f, -0.75f, 0);
i++;
tiles_objects_positions[i] = new Vector3(1.42f, 0.12f, 0);
i++;
tiles_objects_positions[i] = new Vector3(-3.85f, -0.7f, 0);
i++;
tiles_objects_positions[i] = new Vector3(-2.06f, 0.17f, 0);
i++;
tiles_objects_positions[i] = new Vector3(-0.32f, 1.04f, 0);
////по тексту идет обычное перепсиание в разноезначение позиций объектов
float shifter = 0.3f;
i=0;
moview_positions_bar[i] = new Vector3(1.56f, -3.36f + shifter, 0);
i++;
moview_positions_bar[i] = new Vector3(3.36f, -2.49f + shifter, 0);
i++;
moview_positions_bar[i] = new Vector3(5.1f, -1.62f+ shifter, 0);
i++;
moview_positions_bar[i] = new Vector3(-0.32f, -2.49f+ shifter, 0);
i++;
moview_positions_bar[i] = new Vector3(1.47f, -1.62f+ shifter, 0);
i++;
moview_positions_bar[i] = new Vector3(3.21f, -0.75f+ shifter, 0);
i++;
moview_positions_bar[i] = new Vector3(-2.11f, -1.62f+ shifter, 0);
i++;
moview_positions_bar[i] = new Vector3(-0.32f, -0.75f + shifter, 0);
i++;
moview_positions_bar[i] = new Vector3(1.42f, 0.12f + shifter, 0);
i++;
moview_positions_bar[i] = new Vector3(-3.85f, -0.7f + shifter, 0);
i++;
moview_positions_bar[i] = new Vector3(-2.06f, 0.17f + shifter, 0);
i++;
moview_positions_bar[i] = new Vector3(-0.32f, 1.04f + shifter, 0);
// Manager skill icons sit 0.7 above the object point, so tile 0's icon is at (1.56, -2.66).
shifter = 0.7f;
i=0;
moview_positions_skill[i] = new Vector3(1.56f, -3.36f+shifter, 0);
i++;
moview_positions_skill[i] = new Vector3(3.36f, -2.49f+shifter, 0);
i++;
moview_positions_skill[i] = new Vector3(5.1f, -1.62f+shifter, 0);
i++;
moview_positions_skill[i] = new Vector3(-0.32f, -2.49f+shifter, 0);
i++;
moview_positions_skill[i] = new Vector3(1.47f, -1.62f+shifter, 0);
i++;
moview_positions_skill[i] = new Vector3(3.21f, -0.75f+shifter, 0);
i++;
moview_positions_skill[i] = new Vector3(-2.11f, -1.62f+shifter, 0);
i++;
moview_positions_skill[i] = new Vector3(-0.32f, -0.75f+shifter, 0);
i++;
moview_positions_skill[i] = new Vector3(1.42f, 0.12f+shifter, 0);
i++;
moview_positions_skill[i] = new Vector3(-3.85f, -0.7f+shifter, 0);
i++;
moview_positions_skill[i] = new Vector3(-2.06f, 0.17f+shifter, 0);
i++;
moview_positions_skill[i] = new Vector3(-0.32f, 1.04f+shifter, 0);
i=0;
// Gold text sits 0.05 below the object point.
shifter = -0.05f;
i=0;
moview_positions_text[i] = new Vector3(1.56f, -3.36f + shifter, 0);
i++;
moview_positions_text[i] = new Vector3(3.36f, -2.49f + shifter, 0);
i++;
moview_positions_text[i] = new Vector3(5.1f, -1.62f + shifter, 0);
i++;
moview_positions_text[i] = new Vector3(-0.32f, -2.49f+ shifter, 0);
i++;
moview_positions_text[i] = new Vector3(1.47f, -1.62f+ shifter, 0);
i++;
moview_positions_text[i] = new Vector3(3.21f, -0.75f+ shifter, 0);
i++;
moview_positions_text[i] = new Vector3(-2.11f, -1.62f+ shifter, 0);
i++;
moview_positions_text[i] = new Vector3(-0.32f, -0.75f + shifter, 0);
i++;
moview_positions_text[i] = new Vector3(1.42f, 0.12f + shifter, 0);
i++;
moview_positions_text[i] = new Vector3(-3.85f, -0.7f+ shifter, 0);
i++;
moview_positions_text[i] = new Vector3(-2.06f, 0.17f+ shifter, 0);
i++;
moview_positions_text[i] = new Vector3(-0.32f, 1.04f+ shifter, 0);
// Tile coin images sit 1.1 above the object point, so tile 0's coin is at (1.56, -2.26).
shifter = 1.1f;
i=0;
tiles_positions_images[i] = new Vector3(1.56f, -3.36f + shifter, 0);
i++;
tiles_positions_images[i] = new Vector3(3.36f, -2.49f + shifter, 0);
i++;
tiles_positions_images[i] = new Vector3(5.1f, -1.62f + shifter, 0);
i++;
tiles_positions_images[i] = new Vector3(-0.32f, -2.49f+ shifter, 0);
i++;
tiles_positions_images[i] = new Vector3(1.47f, -1.62f+ shifter, 0);
i++;
tiles_positions_images[i] = new Vector3(3.21f, -0.75f+ shifter, 0);
i++;
tiles_positions_images[i] = new Vector3(-2.11f, -1.62f+ shifter, 0);
i++;
tiles_positions_images[i] = new Vector3(-0.32f, -0.75f + shifter, 0);
i++;
tiles_positions_images[i] = new Vector3(1.42f, 0.12f + shifter, 0);
i++;
tiles_positions_images[i] = new Vector3(-3.85f, -0.7f+ shifter, 0);
i++;
tiles_positions_images[i] = new Vector3(-2.06f, 0.17f+ shifter, 0);
i++;
tiles_positions_images[i] = new Vector3(-0.32f, 1.04f+ shifter, 0);
i=0;
// Tile cost texts sit 0.7 above the object point, the same height as the skill icons.
shifter = 0.7f;
tiles_positions_texts[i] = new Vector3(1.56f, -3.36f + shifter, 0);
i++;
tiles_positions_texts[i] = new Vector3(3.36f, -2.49f + shifter, 0);
i++;
tiles_positions_texts[i] = new Vector3(5.1f, -1.62f + shifter, 0);
i++;
tiles_positions_texts[i] = new Vector3(-0.32f, -2.49f+ shifter, 0);
i++;
tiles_positions_texts[i] = new Vector3(1.47f, -1.62f+ shifter, 0);
i++;
tiles_positions_texts[i] = new Vector3(3.21f, -0.75f+ shifter, 0);
i++;
tiles_positions_texts[i] = new Vector3(-2.11f, -1.62f+ shifter, 0);
i++;
tiles_positions_texts[i] = new Vector3(-0.32f, -0.75f + shifter, 0);
i++;
tiles_positions_texts[i] = new Vector3(1.42f, 0.12f + shifter, 0); 
i++;
tiles_positions_texts[i] = new Vector3(-3.85f, -0.7f+ shifter, 0);
i++;
tiles_positions_texts[i] = new Vector3(-2.06f, 0.17f+ shifter, 0);
i++;
tiles_positions_texts[i] = new Vector3(-0.32f, 1.04f+ shifter, 0);
i=0;
shifter = 0.7f;
// Particles sit 0.7 up and are moved to z = -3, while every other list stays at z 0.
moview_positions_particles[i] = new Vector3(1.56f, -3.36f + shifter, -3);
i++;
moview_positions_particles[i] = new Vector3(3.36f, -2.49f + shifter, -3);
i++;
moview_positions_particles[i] = new Vector3(5.1f, -1.62f + shifter, -3);
i++;
moview_positions_particles[i] = new Vector3(-0.32f, -2.49f+ shifter, -3);
i++;
moview_positions_particles[i] = new Vector3(1.47f, -1.62f+ shifter, -3);
i++;
moview_positions_particles[i] = new Vector3(3.21f, -0.75f+ shifter, -3);
i++;
moview_positions_particles[i] = new Vector3(-2.11f, -1.62f+ shifter, -3);
i++;
moview_positions_particles[i] = new Vector3(-0.32f, -0.75f + shifter, -3);
i++;
moview_positions_particles[i] = new Vector3(1.42f, 0.12f + shifter, -3);
i++;
moview_positions_particles[i] = new Vector3(-3.85f, -0.7f+ shifter, -3);
i++;
moview_positions_particles[i] = new Vector3(-2.06f, 0.17f+ shifter, -3);
i++;
moview_positions_particles[i] = new Vector3(-0.32f, 1.04f+ shifter, -3);
// The well text sits 0.3 below its bar, at (7.82, -2.5).
shifter = -0.3f;
wellgui_bar_position = new Vector3(7.82f, -2.2f, 0);
wellgui_water_text_position = new Vector3(7.82f, -2.2f + shifter, 0);
//Установка цен объектов в доходности
mo_data_income_per_level[0] = 100;
mo_data_income_per_level[1] = 500;
mo_data_income_per_level[2] = 5000;
mo_data_income_per_level[3] = 50000;
mo_data_income_per_level[4] = 500000;
mo_data_income_per_level[5] = 8e8;
mo_data_income_per_level[6] = 8e9;
mo_data_income_per_level[7] = 7e10;
mo_data_income_per_level[8] = 7.5e11;
mo_data_income_per_level[9] = 7.5e12;
mo_data_income_per_level[10] = 2e17;
mo_data_income_per_level[11] = 2e18;
mo_data_income_per_level[12] = 2e20;
mo_data_income_per_level[13] = 2e21;
mo_data_income_per_level[14] = 3.84e22;
mo_data_income_per_level[15] = 6.4e23;
mo_data_income_per_level[16] = 1.28e27;
mo_data_income_per_level[17] = 1.28e28;
mo_data_income_per_level[18] = 1.28e29;
mo_data_income_per_level[19] = 1.28e30;
mo_data_income_per_level[20] = 1.28e31;
mo_data_income_per_level[21] = 1.2288e34;
mo_data_income_per_level[22] = 1.2288e35;
mo_data_income_per_level[23] = 1.2288e36;
mo_data_income_per_level[24] = 1.2288e37;
mo_data_income_per_level[25] = 1.2288e38;
mo_data_income_per_level[26] = 6.5536e42;
mo_data_income_per_level[27] = 6.5536e43;
mo_data_income_per_level[28] = 6.5536e44;
mo_data_income_per_level[29] = 6.5536e45;
//Установка цен объектов в стоимости
mo_data_cost_per_level[0] = 10;
mo_data_cost_per_level[1] = 1000;
// These are integer expressions, and each divisor divides evenly, so the value is unchanged. For
// example, 25000/1000*1000 is 25*1000, which is 25000.
mo_data_cost_per_level[2] = 25000/1000*1000;
mo_data_cost_per_level[3] = 500000/1000*1000;
mo_data_cost_per_level[4] = 10000*1000;
// The product 2000*10000*100 is 2,000,000,000, which still fits in an int before it is converted
// to double.
mo_data_cost_per_level[5] = 2000*10000*100;
// 40000000000 is beyond the int range, so this expression is evaluated as long before conversion
// to double.
mo_data_cost_per_level[6] = 40000000000/1000*1000;
mo_data_cost_per_level[7] = 800000000000/800000*800000;
mo_data_cost_per_level[8] = 16000000000000/16000*16000;
mo_data_cost_per_level[9] = 4e14;
mo_data_cost_per_level[10] = 8e17;
mo_data_cost_per_level[11] = 1.6e21;
mo_data_cost_per_level[12] = 3.2e22;
mo_data_cost_per_level[13] = 6.4e23;
mo_data_cost_per_level[14] = 1.92e25;
mo_data_cost_per_level[15] = 3.84e26;
mo_data_cost_per_level[16] = 7.68e30;
mo_data_cost_per_level[17] = 1.536e31;
mo_data_cost_per_level[18] = 3.072e32;
mo_data_cost_per_level[19] = 6.144e33;
mo_data_cost_per_level[20] = 1.2288e35;
mo_data_cost_per_level[21] = 2.4576e39;
mo_data_cost_per_level[22] = 4.9152e40;
mo_data_cost_per_level[23] = 9.8304e42;
mo_data_cost_per_level[24] = 1.96608e44;
mo_data_cost_per_level[25] = 3.93216e46;
mo_data_cost_per_level[26] = 7.86432e49;
mo_data_cost_per_level[27] = 1.572864e51;
mo_data_cost_per_level[28] = 3.145728e54;
mo_data_cost_per_level[29] = 6.291456e57;
//СТОИМОСТЬ МЕНЕДЖЕРОВ
i=0;
managers_cost[i] = 1000;
i++;
managers_cost[i] = 10000;
i++;
managers_cost[i] = 250000;
i++;
managers_cost[i] = 5000000;
i++;
managers_cost[i] = 100000000;
i++;
managers_cost[i] = 20000000000;
i++;
managers_cost[i] = 400000000000;
i++;
managers_cost[i] = 1000000000000;
i++;
managers_cost[i] = 1600000000000;
i++;
managers_cost[i] = 4000000000000;
i++;
managers_cost[i] = 60000000000000;
i++;
managers_cost[i] = 80000000000000;
i++;
managers_cost[i] = 160000000000000;
i++;
managers_cost[i] = 320000000000000;
i++;
managers_cost[i] = 640000000000000;
i++;
managers_cost[i] = 1.28e15;
i++;
managers_cost[i] = 2.56e16;
i++;
managers_cost[i] = 5.12e16;
i++;
managers_cost[i] = 1.024e17;
i++;
managers_cost[i] = 2.048e17;
i++;
managers_cost[i] = 4.096e17;
i++;
managers_cost[i] = 1600000000000000000;
i++;
// This literal is beyond the long range (about 9.22e18), so C# types it as ulong; it is then
// converted to double.
managers_cost[i] = 16000000000000000000;
i++;
managers_cost[i] = 6.4e22;
i++;
managers_cost[i] = 1.28e25;
i++;
managers_cost[i] = 2.56e27;
i++;
managers_cost[i] = 1.024e29;
i++;
managers_cost[i] = 2.048e30;
i++;
managers_cost[i] = 8e30;
i++;
managers_cost[i] = 1.6e31;
i++;
managers_cost[i] = 1.6e32;
i++;
managers_cost[i] = 1.6e34;
i++;
managers_cost[i] = 1.6e35;
i++;
managers_cost[i] = 6.4e35;
i++;
managers_cost[i] = 1.28e36;
i++;
managers_cost[i] = 2.56e36;
i++;
managers_cost[i] = 5.12e36;
i++;
managers_cost[i] = 1.024e37;
i++;
managers_cost[i] = 2.048e37;
i++;
managers_cost[i] = 1.6e38;
i++;
managers_cost[i] = 1.6e39;
i++;
managers_cost[i] = 1.6e40;
i++;
managers_cost[i] = 1.6e41;
i++;
managers_cost[i] = 1.6e42;
i++;
managers_cost[i] = 1.6e43;
i++;
managers_cost[i] = 1.6e44;
i++;
managers_cost[i] = 1.6e45;
i++;
managers_cost[i] = 1.6e46;
i++;
// Build time per object level; level 0 has none.
mo_data_cd_per_level[0] = 0;
mo_data_cd_per_level[1] = 180;
mo_data_cd_per_level[2] = 300;
// Level 3 takes its value, 600, from upgrade_max_level. Changing that constant also changes this
// build time.
mo_data_cd_per_level[3] = upgrade_max_level;
mo_data_cd_per_level[4] = 900;
mo_data_cd_per_level[5] = 1500;
mo_data_cd_per_level[6] = 2100;
mo_data_cd_per_level[7] = 2700;
mo_data_cd_per_level[8] = 3600;
mo_data_cd_per_level[9] = 4800;
mo_data_cd_per_level[10] = 9000;
mo_data_cd_per_level[11] = 10800;
mo_data_cd_per_level[12] = 12600;
mo_data_cd_per_level[13] = 14400;
mo_data_cd_per_level[14] = 18000;
mo_data_cd_per_level[15] = 21600;
mo_data_cd_per_level[16] = 25200;
mo_data_cd_per_level[17] = 28800;
mo_data_cd_per_level[18] = 32400;
mo_data_cd_per_level[19] = 36000;
mo_data_cd_per_level[20] = 43200;
mo_data_cd_per_level[21] = 50400;
mo_data_cd_per_level[22] = 57600;
mo_data_cd_per_level[23] = 64800;
mo_data_cd_per_level[24] = 72000;
mo_data_cd_per_level[25] = 86400;
mo_data_cd_per_level[26] = 108000;
mo_data_cd_per_level[27] = 144000;
mo_data_cd_per_level[28] = 158400;
mo_data_cd_per_level[29] = 172800;
mailbox_reward_spawn_position = new Vector3(-4.95f, -0.25f, 0f);
mailbox_boxes_count_text_position = new Vector3(-4.72f, -0.87f, 0f);
// One price per chest type, five types in all.
chests_chest_cost[0] = 1000;
chests_chest_cost[1] = 50;
chests_chest_cost[2] = 100;
chests_chest_cost[3] = 350;
chests_chest_cost[4] = 500;
// Start fills types 1 to 13 and leaves index 0 at zero.
pm_delivery_times_by_type[1] = 19800;
pm_delivery_times_by_type[2] = 23400;
pm_delivery_times_by_type[3] = 22800;
pm_delivery_times_by_type[4] = 21600;
pm_delivery_times_by_type[5] = 23400;
pm_delivery_times_by_type[6] = 42300;
pm_delivery_times_by_type[7] = 43200;
pm_delivery_times_by_type[8] = 45000;
pm_delivery_times_by_type[9] = 86400;
pm_delivery_times_by_type[10] = 97200;
pm_delivery_times_by_type[11] = 106200;
pm_delivery_times_by_type[12] = 239400;
pm_delivery_times_by_type[13] = 259200;
// The first farm is free and is marked bought on first start.
wm_farm_costs[0] = 0;
wm_farm_costs[1] = 100000000000000;
wm_farm_costs[2] = 8e21;
wm_farm_costs[3] = 1.6e29;
// All farm views share an x shift of 0.9. Images sit 0.55 above and buttons 0.35 below the cost
// text point, so farm 0 has its text at (5.48, -2.14), its image at (5.48, -1.59) and its button
// at (5.48, -2.49).
float shifter_x = 0.9f;
wmview_positions_farm_cost_text[0] = new Vector3(4.58f + shifter_x, -2.14f, 0);
wmview_positions_farm_cost_text[1] = new Vector3(3.81f + shifter_x, 0.00f, 0);
wmview_positions_farm_cost_text[2] = new Vector3(0.54f + shifter_x, -0.40f, 0);
wmview_positions_farm_cost_text[3] = new Vector3(1.87f + shifter_x, 1.75f, 0);
shifter = 0.55f;
wmview_positions_farm_image[0] = new Vector3(4.58f + shifter_x, -2.14f + shifter, 0);
wmview_positions_farm_image[1] = new Vector3(3.81f + shifter_x, 0.00f + shifter, 0);
wmview_positions_farm_image[2] = new Vector3(0.54f + shifter_x, -0.40f + shifter, 0);
wmview_positions_farm_image[3] = new Vector3(1.87f + shifter_x, 1.75f + shifter, 0);
shifter = -0.35f;
wmview_positions_farm_button[0] = new Vector3(4.58f + shifter_x, -2.14f + shifter, 0);
wmview_positions_farm_button[1] = new Vector3(3.81f + shifter_x, 0.00f + shifter, 0);
wmview_positions_farm_button[2] = new Vector3(0.54f + shifter_x, -0.40f + shifter, 0);
wmview_positions_farm_button[3] = new Vector3(1.87f + shifter_x, 1.75f + shifter, 0);
// These assignments replace any colors set in the Inspector.
moview_green_color = Color.green;
moview_red_color = Color.red;
// A missing nfstart key reads as false and selects the first-start defaults below.
if(PlayerPrefsUtility.GetBoolPlayerPrefFromKey("nfstart", false)){
// This path needs every string key it parses to be present, because double.Parse throws on the
// empty default. ModelSaveSave writes nfstart together with all of those keys, so a stored true
// flag means a full save has happened.
ModelSaveLoad();
} else {
////СТАРТОВЫЕ НАСТРОЙКИ, ЕСЛИ ИГРА ЗАПУСКАЕТСЯ В ПЕРВЫЙ РАЗ
SoundEnable = true;
// Farm 0 starts with one object at level 0 on tile 0, and that tile is marked occupied.
mo_count[0] = 1;
mo_gold_collected[0,0] = 0;
mo_posID[0, 0] = 0;
mo_objects_level[0, 0] = 0;
mo_speed_level[0, 0] = 0;
mo_water_level[0, 0] = 0;
first_chest_buyed = 0;
managers_buyed_count = 0;
// Set here so the next save writes nfstart as true and later starts take the load path.
not_first_start = true;
mo_spawn_positions[0, 0] = true;
transmog_mo_isOpen[0] = true;
wm_farm_isBuyed[0] = true;
jewels = 0;
gold = 0;
water = 0;
// The system language is only consulted on first start. Later starts take LANGUAGE_ID from the
// saved langid key.
LoadSystemLanguage();
}
// Runs on both start paths, after LANGUAGE_ID has been settled by either the saved langid or the
// system language. The first translation load that completes also calls
// Controller.controller.m_GameInit, so game setup waits for text to be available.
TranslatingSupporting(LANGUAGE_ID);
}



/// <summary>
/// Reads only. Writing is done by ModelSaveSave, and the key names and loop bounds in both methods
/// must stay in step.
/// </summary>
public void ModelSaveLoad(){//Метод загрузки/сохранения игровых данных в файл  
int i = 0;
int j = 0;
string strs = PlayerPrefsUtility.GetStringPlayerPrefFromKey("gold", string.Empty);
// Gold and water are stored as their shown values, and the setters scale them back into goldr and
// waterr.
gold = double.Parse(strs);
strs = PlayerPrefsUtility.GetStringPlayerPrefFromKey("water", string.Empty);
water = double.Parse(strs);
jewels = PlayerPrefsUtility.GetIntPlayerPrefFromKey("jewels", 0);
not_first_start = PlayerPrefsUtility.GetBoolPlayerPrefFromKey("nfstart", false);
exp_level = PlayerPrefsUtility.GetIntPlayerPrefFromKey("explevel", 0);
expirience = PlayerPrefsUtility.GetFloatPlayerPrefFromKey("exp", 0);
i=0;
for(;i<4;i++){
mo_count[i] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("mocount"+i, 0);
}
j = 0;
for(;j<4;j++)
{
i=0;
for(;i<12;i++)
{
// The two-dimensional arrays are indexed [tile, farm], and the key joins the tile digits and then
// the farm digit. Tile 11 on farm 2 is "moposid112", and tile 1 on farm 1 is "moposid11". Keys
// stay distinct because the farm index is a single digit, which keeps the farm count at ten or
// fewer.
mo_posID[i,j] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("moposid"+i+j, 0);
managers_skill_timers[i,j] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("managersskilltimers"+i+j, 0);
managers_skill_cd_timers[i,j] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("managersskillcdtimers"+i+j, 0);
waui_building_cooldown[i,j] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("waubuildingcd"+i+j, 0);
// Flags are stored as 1 or 0, and any other stored value reads as false.
if(PlayerPrefsUtility.GetIntPlayerPrefFromKey("wauisbuyed"+i+j, 0) == 1){waui_building_isBuyed[i,j] = true;}else{waui_building_isBuyed[i,j] = false;}
}
}
j = 0;
for(;j<4;j++){
i=0;
for(;i<12;i++){
mo_water_level[i,j] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("waterlevel"+i+j, 0);
}
}
j = 0;
for(;j<4;j++){
i=0;
for(;i<12;i++){
mo_speed_level[i,j] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("speedlevel"+i+j, 0);
strs = PlayerPrefsUtility.GetStringPlayerPrefFromKey("speedupgrade_accum_funds"+i+j, string.Empty);
// There is no fallback value here; a missing or empty key throws FormatException and stops the
// rest of the load.
mo_speed_upgrade_accumulated_funds[i,j] = double.Parse(strs);
}
}
j = 0;
for(;j<4;j++){
i=0;
for(;i<12;i++){
mo_objects_level[i,j] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("objectslevel"+i+j, 0);
}
}
j = 0;
for(;j<4;j++){
i=0;
for(;i<12;i++){
strs = PlayerPrefsUtility.GetStringPlayerPrefFromKey("mocollectedgold"+i+j, string.Empty);
mo_gold_collected[i,j] = double.Parse(strs);
}
}
i=0;
for(;i<4;i++){
strs = PlayerPrefsUtility.GetStringPlayerPrefFromKey("wellwatercollected"+i, string.Empty);
well_water_collected[i] = double.Parse(strs);
well_income_time[i] = PlayerPrefsUtility.GetFloatPlayerPrefFromKey("wellincometimer"+i, 0);
}
i=0;
for(;i<4;i++){
mailbox_boxes_count[i] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("mailboxboxescount"+i, 0);
mailbox_arrived_timer[i] = PlayerPrefsUtility.GetFloatPlayerPrefFromKey("mailboxarrivedtimer"+i, 0);
}
managers_count = PlayerPrefsUtility.GetIntPlayerPrefFromKey("managerscount", 0);
managers_unemployed = PlayerPrefsUtility.GetIntPlayerPrefFromKey("managersunemployed", 0);
managers_buyed_count = PlayerPrefsUtility.GetIntPlayerPrefFromKey("managersbuyedcount", 0);
i=0;
// Reads exactly managers_count entries and appends them, so the managers list is expected to be
// empty here. The count key and the per-manager keys must come from the same save.
for(; i < managers_count;i++){
managers.Add(new ManagerModel(PlayerPrefsUtility.GetIntPlayerPrefFromKey("managerlevel"+i, 0), PlayerPrefsUtility.GetIntPlayerPrefFromKey("managertypeid"+i, 0), PlayerPrefsUtility.GetIntPlayerPrefFromKey("managerskillid"+i, 0), PlayerPrefsUtility.GetIntPlayerPrefFromKey("manageridobject"+i, 0), PlayerPrefsUtility.GetIntPlayerPrefFromKey("manageridfarm"+i, 0), PlayerPrefsUtility.GetIntPlayerPrefFromKey("managericonid"+i, 0)));
}
i=0;
for(;i<5;i++){
chests_count[i] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("chestscount"+i, 0);
}
first_chest_buyed = PlayerPrefsUtility.GetIntPlayerPrefFromKey("firstchestbuyed", 0);
i=0;
for(;i<4;i++){
buff_sun_timer[i] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("suntime"+i, 0);
}
j = 0;
for(;j<4;j++){
i=0;
for(;i<12;i++){
transmog_mo_id[i,j] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("motransmogid"+i+j, 0);
if(PlayerPrefsUtility.GetIntPlayerPrefFromKey("motransmogisactive"+i+j, 0)==1){transmog_mo_isActive[i,j] = true;}else{transmog_mo_isActive[i,j]=false;}
}
}
i=0;
for(;i<tiles_prefabs_count;i++){
if(PlayerPrefsUtility.GetIntPlayerPrefFromKey("motransmogisopen"+i, 0)==1){transmog_mo_isOpen[i]=true;}else{transmog_mo_isOpen[i]=false;}
}
i=0;
for(;i<Farms_Count;i++){
if(PlayerPrefsUtility.GetIntPlayerPrefFromKey("wmfarmisopen"+i, 0)==1){wm_farm_isBuyed[i]=true;}else{wm_farm_isBuyed[i]=false;}
}
// On this path sound defaults to off when the key is missing, while first start turns it on.
if(PlayerPrefsUtility.GetIntPlayerPrefFromKey("soundenable", 0)==1){SoundEnable = true;}else{SoundEnable = false;}
LANGUAGE_ID = PlayerPrefsUtility.GetIntPlayerPrefFromKey("langid", 0);
i = 0;
for(;i<15;i++){
boosters_count[i] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("boosterscount"+i, 0);
}
i = 0;
for(;i<5;i++){
boost_timers[i] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("boosttimers"+i, 0);
}
if(PlayerPrefsUtility.GetIntPlayerPrefFromKey("donateboostx2", 0)==1){buff_donate_x2_isBuyed = true;}else{buff_donate_x2_isBuyed = false;}
   //Почта
pm_time_remaining = PlayerPrefsUtility.GetIntPlayerPrefFromKey("posttimeremaining", 0);
pm_delivery_type_accepted = PlayerPrefsUtility.GetIntPlayerPrefFromKey("postdeliverytypeaccepted", 0);
i = 0;
for(;i<5;i++){
pm_delivery_saves[i] = PlayerPrefsUtility.GetIntPlayerPrefFromKey("postdeliverysaves"+i, 0);
}
// Goes through the pm_isDeliveredM setter so the mailbox box image is shown or hidden to match.
// This means mailbox_boxes_count_image_go must be assigned before the load runs.
if(PlayerPrefsUtility.GetIntPlayerPrefFromKey("postiddelivered", 0)==1){pm_isDeliveredM = true;}else{pm_isDeliveredM = false;}               
i =0;
for(;i<9;i++){
// Missing price keys load as empty strings.
boostersinfo_boosters_cost[i] = PlayerPrefsUtility.GetStringPlayerPrefFromKey("boostersinfoboosterscost"+i, string.Empty);             
}
i=0;
for(;i<2;i++){ 
boostersinfo_packs_cost[i] = PlayerPrefsUtility.GetStringPlayerPrefFromKey("boostersinfopackscost"+i, string.Empty);
if(PlayerPrefsUtility.GetIntPlayerPrefFromKey("packisbuyed"+i, 0)==1){buff_donate_pack_isBuyed[i] = true;}else{buff_donate_pack_isBuyed[i] = false;}                
}
if(PlayerPrefsUtility.GetIntPlayerPrefFromKey("donateinfoloaded", 0)==1){boostersinfo_prices_loaded = true;}else{boostersinfo_prices_loaded = false;}
}
/// <summary>
/// Writes every key ModelSaveLoad reads, plus an offline farm time stamp per farm.
/// </summary>
public void ModelSaveSave(){
int i = 0;
int j = 0;
// The shown gold value is saved, not goldr, and the loader puts it back through the setter.
string strs = gold + string.Empty;
PlayerPrefsUtility.SetStringPlayerPrefFromKey("gold", strs);
strs = water + string.Empty;
PlayerPrefsUtility.SetStringPlayerPrefFromKey("water", strs);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("jewels", jewels);
PlayerPrefsUtility.SetBoolPlayerPrefFromKey("nfstart", not_first_start);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("explevel", exp_level);
PlayerPrefsUtility.SetFloatPlayerPrefFromKey("exp", expirience);
i=0;
for(;i<4;i++){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("mocount"+i, mo_count[i]);
}
j = 0;
for(;j<4;j++)
{
i=0;
for(;i<12;i++)
{
PlayerPrefsUtility.SetIntPlayerPrefFromKey("moposid"+i+j, mo_posID[i,j]);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("managersskilltimers"+i+j, managers_skill_timers[i,j]);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("managersskillcdtimers"+i+j, managers_skill_cd_timers[i,j]);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("waubuildingcd"+i+j, waui_building_cooldown[i,j]);
if(waui_building_isBuyed[i,j]==true){PlayerPrefsUtility.SetIntPlayerPrefFromKey("wauisbuyed"+i+j, 1);}else{PlayerPrefsUtility.SetIntPlayerPrefFromKey("wauisbuyed"+i+j, 0);}
}
}
j = 0;
for(;j<4;j++){
i = 0;
for(;i<12;i++){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("waterlevel"+i+j, mo_water_level[i,j]);
}
}
j = 0;
for(;j<4;j++){
i=0;
for(;i<12;i++){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("speedlevel"+i+j, mo_speed_level[i,j]);
strs = model.mo_speed_upgrade_accumulated_funds[i,j] + string.Empty;
PlayerPrefsUtility.SetStringPlayerPrefFromKey("speedupgrade_accum_funds"+i+j, strs);
}
}
j = 0;
for(;j<4;j++){
i=0;
for(;i<12;i++){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("objectslevel"+i+j, mo_objects_level[i,j]);
}
}
j = 0;
for(;j<4;j++){
i=0;
for(;i<12;i++){
strs = mo_gold_collected[i,j] + string.Empty;
PlayerPrefsUtility.SetStringPlayerPrefFromKey("mocollectedgold"+i+j, strs);
}
}
i=0;
for(;i<4;i++){
PlayerPrefsUtility.SetStringPlayerPrefFromKey("wellwatercollected"+i, well_water_collected[i] + string.Empty);
PlayerPrefsUtility.SetFloatPlayerPrefFromKey("wellincometimer"+i, well_income_time[i]);
}
i=0;
for(;i<4;i++){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("mailboxboxescount"+i, mailbox_boxes_count[i]);
PlayerPrefsUtility.SetFloatPlayerPrefFromKey("mailboxarrivedtimer"+i, mailbox_arrived_timer[i]);
}
PlayerPrefsUtility.SetIntPlayerPrefFromKey("managerscount", managers_count);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("managersunemployed", managers_unemployed);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("managersbuyedcount", managers_buyed_count);
i=0;
// Writes one entry per element of managers, but the loader reads only managers_count entries. The
// two must agree when this runs, or entries are dropped or read back as zeros on the next load.
for(; i < managers.Count;i++){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("managerlevel"+i, managers[i].level);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("managertypeid"+i,  managers[i].type_id);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("managerskillid"+i, managers[i].skill_id);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("manageridobject"+i, managers[i].id_object);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("manageridfarm"+i, managers[i].id_farm);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("managericonid"+i, managers[i].icon_id);
}
i=0;
for(;i<5;i++){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("chestscount"+i, chests_count[i]);
}
PlayerPrefsUtility.SetIntPlayerPrefFromKey("firstchestbuyed", first_chest_buyed);
i=0;
for(;i<4;i++){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("suntime"+i, buff_sun_timer[i]);
}
j = 0;
for(;j<4;j++){
i=0;
for(;i<12;i++){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("motransmogid"+i+j, model.transmog_mo_id[i,j]);
if(model.transmog_mo_isActive[i,j]==true){PlayerPrefsUtility.SetIntPlayerPrefFromKey("motransmogisactive"+i+j, 1);}else{PlayerPrefsUtility.SetIntPlayerPrefFromKey("motransmogisactive"+i+j, 0);}
}
}
i=0;
for(;i<tiles_prefabs_count;i++){
if(transmog_mo_isOpen[i]==true){PlayerPrefsUtility.SetIntPlayerPrefFromKey("motransmogisopen"+i, 1);}else{PlayerPrefsUtility.SetIntPlayerPrefFromKey("motransmogisopen"+i, 0);}
}
i=0;
for(;i<4;i++){
if(wm_farm_isBuyed[i]==true){PlayerPrefsUtility.SetIntPlayerPrefFromKey("wmfarmisopen"+i, 1);}else{PlayerPrefsUtility.SetIntPlayerPrefFromKey("wmfarmisopen"+i, 0);}
}
if(SoundEnable){PlayerPrefsUtility.SetIntPlayerPrefFromKey("soundenable", 1);}else{PlayerPrefsUtility.SetIntPlayerPrefFromKey("soundenable", 0);}
PlayerPrefsUtility.SetIntPlayerPrefFromKey("langid", LANGUAGE_ID);
i = 0;
for(;i<15;i++){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("boosterscount"+i, boosters_count[i]);
}
i = 0;
for(;i<5;i++){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("boosttimers"+i, boost_timers[i]);
}
if(buff_donate_x2_isBuyed){PlayerPrefsUtility.SetIntPlayerPrefFromKey("donateboostx2", 1);}else{PlayerPrefsUtility.SetIntPlayerPrefFromKey("donateboostx2", 0);}
i = 0;
for(;i<Farms_Count;i++){
if(!wm_farm_isBuyed[i] || i == Controller.controller.current_farm){PlayerPrefsUtility.SetStringPlayerPrefFromKey("offlinefarm"+i, UnbiasedTime.Instance.Now().ToBinary().ToString());}
}
PlayerPrefsUtility.SetIntPlayerPrefFromKey("posttimeremaining", pm_time_remaining);
PlayerPrefsUtility.SetIntPlayerPrefFromKey("postdeliverytypeaccepted", pm_delivery_type_accepted);
i = 0;
for(;i<5;i++){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("postdeliverysaves"+i, pm_delivery_saves[i]);
}
if(pm_isDelivered){PlayerPrefsUtility.SetIntPlayerPrefFromKey("postiddelivered", 1);}else{PlayerPrefsUtility.SetIntPlayerPrefFromKey("postiddelivered", 0);}
i = 0;
for(;i<9;i++){
// A null entry is replaced with an empty string before writing. After a save no entry in this
// array is null, and the loader gets the same empty string back.
if(boostersinfo_boosters_cost[i] != null){
    PlayerPrefsUtility.SetStringPlayerPrefFromKey("boostersinfoboosterscost"+i, boostersinfo_boosters_cost[i]);}else{
    boostersinfo_boosters_cost[i] = string.Empty;
    PlayerPrefsUtility.SetStringPlayerPrefFromKey("boostersinfoboosterscost"+i, boostersinfo_boosters_cost[i]);}
        
}
i=0;
for(;i<2;i++){ 
    
// Same null handling as the booster prices. The pack flag for the same index is written alongside.
if(boostersinfo_packs_cost[i] != null){
    PlayerPrefsUtility.SetStringPlayerPrefFromKey("boostersinfopackscost"+i, boostersinfo_packs_cost[i]);}else{
    boostersinfo_packs_cost[i] = string.Empty;
    PlayerPrefsUtility.SetStringPlayerPrefFromKey("boostersinfopackscost"+i, boostersinfo_packs_cost[i]);}
        
if(buff_donate_pack_isBuyed[i]){
PlayerPrefsUtility.SetIntPlayerPrefFromKey("packisbuyed"+i, 1);}else{
PlayerPrefsUtility.SetIntPlayerPrefFromKey("packisbuyed"+i, 0);}                
}

if(boostersinfo_prices_loaded){PlayerPrefsUtility.SetIntPlayerPrefFromKey("donateinfoloaded", 1);}else{PlayerPrefsUtility.SetIntPlayerPrefFromKey("donateinfoloaded", 0);}
}

/// <summary>
/// Builds a new dictionary on each call, so switching language replaces every entry instead of
/// merging with the previous language.
/// </summary>
public void TranslatingSupporting(int LANG_ID) //Метод выбора загрузки перевода в зависимости от номера языка
{
tr_data = new Dictionary<int, string>();
string tempString;
switch (LANG_ID)
{
case 0: //Английский
tempString = "en.json";
break;
case 1:
tempString = "ru.json";
break; //Русский
// Any id other than 0 or 1 falls back to the English file.
default: //По умолчанию английский)))
tempString = "en.json";
break;
}
string path = System.IO.Path.Combine(Application.streamingAssetsPath, tempString);
if (path.Contains("://"))
DownloadTranslateFromStorage(path);
else
DownloadTranslateFromLocal(path);
}

void DownloadTranslateFromStorage(string path) //Метод загрузки перевода с мобильного хранилища
{
WWW www = new WWW(path);
// The loop spins on the calling thread until the request finishes. That way tr_data is complete
// before this method returns, the same as on the local file path.
while (!www.isDone) { }
tr_raw = www.text;
LocalizationData LoadedData = JsonUtility.FromJson<LocalizationData>(tr_raw);
for (int i = 0; i < LoadedData.items.Length; i++)
{
// Every key in the file must be integer text and appear only once. int.Parse throws on anything
// else, and Dictionary.Add throws on a repeated key, leaving the dictionary half filled and
// skipping game init.
tr_data.Add(int.Parse(LoadedData.items[i].key), LoadedData.items[i].value);
}
// The flag makes game init run once per Model instance. Later language switches refill tr_data
// without repeating it.
if (!isFirstTranslateLoad)
{
isFirstTranslateLoad = true;
Controller.controller.m_GameInit();
}
}

void DownloadTranslateFromLocal(string path) //Метод загрузки перевода с локального хранилища
{
tr_raw = System.IO.File.ReadAllText(path);
LocalizationData LoadedData = JsonUtility.FromJson<LocalizationData>(tr_raw);
for (int i = 0; i < LoadedData.items.Length; i++)
{
tr_data.Add(int.Parse(LoadedData.items[i].key), LoadedData.items[i].value);
}
if (!isFirstTranslateLoad)
{
isFirstTranslateLoad = true;
Controller.controller.m_GameInit();
}
}



/// <summary>
/// Only English and Russian map to their own ids; every other system language gets id 0.
/// </summary>
public void LoadSystemLanguage() //Метод загрузки системного языка
{

SystemLanguage systemLanguage = Application.systemLanguage;
switch (systemLanguage)
{
case SystemLanguage.English: //Если английский, то ...
model.LANGUAGE_ID = 0;
break;
case SystemLanguage.Russian: //Если русский, то ...
model.LANGUAGE_ID = 1;
break;
default: //По умолчанию английский
model.LANGUAGE_ID = 0;
break;
}
}
}
