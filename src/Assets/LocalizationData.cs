using System;

[Serializable]
public class LocalizationData { //Переводы из json
public LocalizationItem[] items; //Пары ключ-значение
}

[Serializable]
public class LocalizationItem {
public string key; //Номер строки
public string value; //Текст строки
}
