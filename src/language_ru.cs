/*
 * Fills the shared static text fields of the language class with Russian strings when Main is
 * called, so any code reading those fields afterwards gets this language. The class keeps no state
 * of its own, and each call overwrites the same fields again. The messages that carry a price read
 * parameters.GAME_ITEMS_PRICES while Main runs, so those prices must already be set before the
 * call.
 */
using UnityEngine;

public class language_ru : MonoBehaviour
{
 
	public void Main ()
	{
		// Fields are assigned one at a time, so any language field this method does not assign
		// keeps whatever value it held before the call.
		language.save = "Сохранить";
		language.ok = "Ок";
		language.cancel = "Отмена";
		language.def = "По умолчанию";
		
		language.yes = "Да";
		language.no = "Нет";
		
		language.loading = "Идет загрузка...";
		language.refresh = "Обновить";
		language.close = "Закрыть";
		language.error = "Ошибка";
		language.thanks = "Спасибо!";
		
		language.level = "Уровень";
		language.score = "Рекорд: ";
		language.previous = "Назад";
		language.next = "Вперед";
		
		//------------------------------
		
		language.game_exit_title = "Выйти из игры";
		language.game_exit = "Вы правда хотите выйти из игры?";
		language.game_rate_title = "Понравилась игра?";
		language.game_rate = "Оцените игру в Google Play";
		language.game_banner = "Попробуйте нашу новую игру с замечательной 3d графикой - Airworld!";
		
		language.use_nomoney_title = "Недостаточно золота";
		language.use_nomoney = "Чтобы добыть больше золота - находите сундуки и получайте достижания!";
		
		language.use_hammer_title = "Использовать молот";
		// The price is joined into the text once, at this moment. Index 5 is used here, index 1
		// for the torch and index 4 for the idol, the same indices cells.CheckCells uses for the
		// premium item textures beside the hammer and torch dialogs. A later change to the price
		// array does not reach these strings until Main runs again.
		language.use_hammer = "Вы можете уничтожить камень за " + parameters.GAME_ITEMS_PRICES[5] + " монет! Вы согласны?";
		
		language.use_torch_title = "";
		language.use_torch = "Вы можете разморозить цель за " + parameters.GAME_ITEMS_PRICES[1] + " монет! Вы согласны?";
		
		language.use_idol_title = "Активировать идол";
		language.use_idol = "Вы можете активировать идол сейчас за " + parameters.GAME_ITEMS_PRICES[4] + " монет! Вы согласны?";
		
		language.message_allreadyidol = "Идол уже заряжен.";
		language.message_pause = "Пауза";
		language.message_timeadded = "Время увеличено на 10 секунд!";
		
		language.scores_coins = "монеты";
		
		//------------------------------
		
		language.gameover = "Результаты";
		language.gameover_progress = "Ваш прогресс:";
		language.gameover_restart = "Новая игра";
		language.gameover_scores = "Очки: ";
		language.gameover_goldspinned = "Использовано монет: ";
		language.gameover_gold = "Найдено монет: ";
		language.gameover_runes = "Руны:";
		language.gameover_gems = "Камней найдено:";
		language.gameover_chests = "Сундуков найдено: ";
		language.gameover_barrels = "Бочек взорванно: ";
		language.gameover_idols = "Идол использован: ";
		language.gameover_time = "Время: ";
		
		language.gameover_questation_title = "Комбинации закончились";
		// Reads the idol price at index 4 again, the same value the use_idol message above reads.
		language.gameover_questation = "Вы хотите активировать идол за " + parameters.GAME_ITEMS_PRICES[4] + "монет?";
		
		language.restart_question = "Вы правда хотите начать новую игру?";
		
		//------------------------------
		
		language.quests = "Достижения";
		language.quests_progess = " из ";
		// Markers such as %g0 to %g4 stay literal in the stored text, because nothing in this
		// method replaces them.
		language.quests_help = "Получайте награду за каждый этап достижений (%g0, %g1, %g2, %g3 или %g4 монет)";
		
		// Nine quest titles, paired by index with the nine descriptions that follow. Adding or
		// removing a title needs the matching change in the other array.
		language.quests_titles = new string[] {
			// rus
			"Путь странника",
			"Путь расхитителя гробниц",
			"Путь пирата",
			"Путь разрушителя",
			"Путь повелителя",
			"Путь стратега",
			"Путь мудреца",
			"Путь воителя",
			"Путь историка"
		};
		language.quests_descriptions = new string[] {
			// rus
			"Закончите как можно больше игр",
			"Собирайте драгоценные камни",
			"Собирайте сундуки",
			"Взрывайте бочки с порохом",
			"Многократно используйте идол",
			"Получите как можно больше бонусных очков",
			"Заработайте как можно больше очков за один клик",
			"Заработайте как можно больше очков за игру",
			"Находите секретные руны"
		};
		
		language.shop = "Магазин артефактов";
		language.shop_gold = " монет";
		language.shop_crystals = " алмазов";
		language.shop_purchased = "Куплен";
		language.shop_help = "Артефакты увеличат ваш шанс на установление нового рекорда";
		// Nineteen names in three groups: seven bronze, seven silver and five gold.
		// artifact_descriptions below holds nineteen entries in the same order, so one index
		// selects a name together with its description.
		language.artifact_name = new string[] {
			// bronze artifacts
			"Карта сокровищ",
			"Серебряный браслет солнца",
			"Серебряный амулет удачи",
			"Серебряная корона силы",
			"Серебряный ключ от сундука",
			"Серебряное кольцо богатства",
			"Серебряный компас",
			// silver artifacts
			"Древняя карта сокровищ",
			"Золотой браслет солнца",
			"Золотой амулет удачи",
			"Золотая корона силы",
			"Золотой ключ от сундука",
			"Золотое кольцо богатства",
			"Золотой компас",
			// gold artifacts
			"Бриллиант дружеской силы",
			"Меч воителя",
			"Серебряные часы",
			"Золотые часы",
			"Бриллиант силы"
		};
		language.artifact_descriptions = new string[] {
			// bronze artifacts (rus)
			"Шанс выпадания сундука +5",
			"Шанс заморозки предметов -3",
			"Шанс выпадания предметов +1",
			"Сила идола +3",
			"Золото из сундука +1",
			"Очки с драгоценных камней +5",
			"Первые стена появляются на +5000 очков позже",
			// silver artifacts (rus)
			"Шанс выпадания сундука +10",
			"Шанс заморозки предметов -10",
			"Шанс выпадания предметов +3",
			"Сила идола +10",
			"Золото из сундука +3",
			"Очки с драгоценных камней +10",
			"Первые стена появляются на +10000 очков позже",
			// gold artifacts
			"Increases the maximum number of items used for the game on a subject",
			"Lets call the other players to a duel, and fight for money",
			"Increase the time until the game for 15 seconds",
			"Время игры +30 секунд",
			"Increases the maximum number of items used for the game on a subject"
		};
		
		//------------------------------
		
		language.help = "Помощь";
		// Four topic titles, matched by position with the four descriptions that follow.
		language.help_topics = new string[] {
			// help topics titles
			"Правила игры",
			"Как работает идол",
			"Активация тотемов",
			"Разморозка предметов"
		};
		// Each text lines up with the topic at the same index. The embedded \n\n sequences split a
		// text into paragraphs.
		language.help_descriptions = new string[] {
			// help topics desriptions
			"Находите одноцветные камни в ряд и кликайте на них. \n\n Если подряд собирать камни одного цвета - вы получите больше бонусных очков.",
			"Набирайте как можно больше бонусов для получения энергии и активации идола. \n\n Также идол можно активировать в любой момент за счет монет.",
			"Находите тайные руны и активируйте с помощью них тотемы, чтобы увеличить силу Алмазного Идола.",
			"Чтобы разморозить предметы - нужно собрать камни или взарвать бочку возле них. Также всегда можно разморозить предметы с помощью факела (просто кликнуть по льду)."
		};
		
		//------------------------------
		
		language.social = "Поздравляем!";
		// %l, %q and %g here, like %o and %n in the record message below, are literal markers that
		// this method leaves unfilled. The escaped quotes keep the quest name inside quotation
		// marks.
		language.social_quest = "Вы достигли %lго этапа в достижении \"%q\" и получаете в награду %g золотых монет!";
		language.social_questcompleted = "Вы завершили \"%q\" и теперь можете одеть маску!";
		language.social_scores = "Вы установили новый рекорд! Ваш старый рекорд равен %o, а новый составляет %n";
		language.social_runes = "Вы нашли секретную руну!";
		language.social_duel = "Хотите уведомить своего оппонента о вызове на дуэль?";
		language.social_yes = "Да, конечно";
		language.social_no = "Нет, спасибо";
		
		//------------------------------
		
		language.totem_activate = "Активировать тотем";
		language.totem_bonus = "Этот тотем увеличит силу идола на ";
		language.totem_tip = "Активируйте все тотемы и освободите силу идола!";
		language.totem_playerrunes = "У вас есть: ";
		language.totem_requiredrunes = "Требуется рун: ";
		language.totem_opened = "Тотем активирован";
		// Six totem names. Nothing in this method ties their count to any other array.
		language.totem_name = new string[] {
			"Тотем жизни", 
			"Тотем мудрости", 
			"Тотем солнца", 
			"Тотем крови", 
			"Тотем любви",
			"Тотем силы"
		};
	
	}
	
}
