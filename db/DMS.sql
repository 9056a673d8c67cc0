-- Schema and start-up rows of the suite's SQLite database (DMS.sqlite), read and written by the
-- DAOs of DMSShare (Data/DAO), DeviceClient, DeviceServer, DMSUpdater and DBConvertor.
-- build.sh makes out/DMS.sqlite from this file with sqlite3.
-- Conventions the DAOs rely on: columns read with Convert.ToInt32/ToDateTime/ToBoolean are NOT NULL;
-- BOOLEAN columns hold 0/1 (read back as True/False); 65537 marks a missing reading.

CREATE TABLE setting (
  setting_name TEXT PRIMARY KEY,
  setting_value TEXT
);

CREATE TABLE device_type (
  device_type_id INTEGER PRIMARY KEY,
  device_type_name TEXT NOT NULL
);

CREATE TABLE device_defination (
  df_id INTEGER PRIMARY KEY,
  df_device_type INTEGER NOT NULL,
  df_device_name TEXT NOT NULL DEFAULT '',
  df_column1_name TEXT NOT NULL DEFAULT '',
  df_column1_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column2_name TEXT NOT NULL DEFAULT '',
  df_column2_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column3_name TEXT NOT NULL DEFAULT '',
  df_column3_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column4_name TEXT NOT NULL DEFAULT '',
  df_column4_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column5_name TEXT NOT NULL DEFAULT '',
  df_column5_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column6_name TEXT NOT NULL DEFAULT '',
  df_column6_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column7_name TEXT NOT NULL DEFAULT '',
  df_column7_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column8_name TEXT NOT NULL DEFAULT '',
  df_column8_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column9_name TEXT NOT NULL DEFAULT '',
  df_column9_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column10_name TEXT NOT NULL DEFAULT '',
  df_column10_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column11_name TEXT NOT NULL DEFAULT '',
  df_column11_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column12_name TEXT NOT NULL DEFAULT '',
  df_column12_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column13_name TEXT NOT NULL DEFAULT '',
  df_column13_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column14_name TEXT NOT NULL DEFAULT '',
  df_column14_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column15_name TEXT NOT NULL DEFAULT '',
  df_column15_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column16_name TEXT NOT NULL DEFAULT '',
  df_column16_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column17_name TEXT NOT NULL DEFAULT '',
  df_column17_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column18_name TEXT NOT NULL DEFAULT '',
  df_column18_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column19_name TEXT NOT NULL DEFAULT '',
  df_column19_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column20_name TEXT NOT NULL DEFAULT '',
  df_column20_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column21_name TEXT NOT NULL DEFAULT '',
  df_column21_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column22_name TEXT NOT NULL DEFAULT '',
  df_column22_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column23_name TEXT NOT NULL DEFAULT '',
  df_column23_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column24_name TEXT NOT NULL DEFAULT '',
  df_column24_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column25_name TEXT NOT NULL DEFAULT '',
  df_column25_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column26_name TEXT NOT NULL DEFAULT '',
  df_column26_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column27_name TEXT NOT NULL DEFAULT '',
  df_column27_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column28_name TEXT NOT NULL DEFAULT '',
  df_column28_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column29_name TEXT NOT NULL DEFAULT '',
  df_column29_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column30_name TEXT NOT NULL DEFAULT '',
  df_column30_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column31_name TEXT NOT NULL DEFAULT '',
  df_column31_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column32_name TEXT NOT NULL DEFAULT '',
  df_column32_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column33_name TEXT NOT NULL DEFAULT '',
  df_column33_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column34_name TEXT NOT NULL DEFAULT '',
  df_column34_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column35_name TEXT NOT NULL DEFAULT '',
  df_column35_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column36_name TEXT NOT NULL DEFAULT '',
  df_column36_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column37_name TEXT NOT NULL DEFAULT '',
  df_column37_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column38_name TEXT NOT NULL DEFAULT '',
  df_column38_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column39_name TEXT NOT NULL DEFAULT '',
  df_column39_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column40_name TEXT NOT NULL DEFAULT '',
  df_column40_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column41_name TEXT NOT NULL DEFAULT '',
  df_column41_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column42_name TEXT NOT NULL DEFAULT '',
  df_column42_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column43_name TEXT NOT NULL DEFAULT '',
  df_column43_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column44_name TEXT NOT NULL DEFAULT '',
  df_column44_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column45_name TEXT NOT NULL DEFAULT '',
  df_column45_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column46_name TEXT NOT NULL DEFAULT '',
  df_column46_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column47_name TEXT NOT NULL DEFAULT '',
  df_column47_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column48_name TEXT NOT NULL DEFAULT '',
  df_column48_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column49_name TEXT NOT NULL DEFAULT '',
  df_column49_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column50_name TEXT NOT NULL DEFAULT '',
  df_column50_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column51_name TEXT NOT NULL DEFAULT '',
  df_column51_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column52_name TEXT NOT NULL DEFAULT '',
  df_column52_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column53_name TEXT NOT NULL DEFAULT '',
  df_column53_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column54_name TEXT NOT NULL DEFAULT '',
  df_column54_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column55_name TEXT NOT NULL DEFAULT '',
  df_column55_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column56_name TEXT NOT NULL DEFAULT '',
  df_column56_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column57_name TEXT NOT NULL DEFAULT '',
  df_column57_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column58_name TEXT NOT NULL DEFAULT '',
  df_column58_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column59_name TEXT NOT NULL DEFAULT '',
  df_column59_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_column60_name TEXT NOT NULL DEFAULT '',
  df_column60_isCal BOOLEAN NOT NULL DEFAULT 0,
  df_have_real_time BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE device (
  device_id INTEGER PRIMARY KEY AUTOINCREMENT,
  device_defination_id INTEGER NOT NULL,
  device_alias TEXT NOT NULL DEFAULT '',
  device_status INTEGER NOT NULL DEFAULT 0,
  device_hardware_id TEXT,
  device_com_id TEXT,
  device_setting TEXT
);

CREATE TABLE device_reading (
  device_id INTEGER NOT NULL,
  record_time DATETIME NOT NULL,
  record_time_microsec NUMERIC NOT NULL DEFAULT 0,
  download_time DATETIME NOT NULL,
  col1_reading REAL NOT NULL DEFAULT 65537,
  col2_reading REAL NOT NULL DEFAULT 65537,
  col3_reading REAL NOT NULL DEFAULT 65537,
  col4_reading REAL NOT NULL DEFAULT 65537,
  col5_reading REAL NOT NULL DEFAULT 65537,
  col6_reading REAL NOT NULL DEFAULT 65537,
  col7_reading REAL NOT NULL DEFAULT 65537,
  col8_reading REAL NOT NULL DEFAULT 65537,
  col9_reading REAL NOT NULL DEFAULT 65537,
  col10_reading REAL NOT NULL DEFAULT 65537,
  col11_reading REAL NOT NULL DEFAULT 65537,
  col12_reading REAL NOT NULL DEFAULT 65537,
  col13_reading REAL NOT NULL DEFAULT 65537,
  col14_reading REAL NOT NULL DEFAULT 65537,
  col15_reading REAL NOT NULL DEFAULT 65537,
  col16_reading REAL NOT NULL DEFAULT 65537,
  col17_reading REAL NOT NULL DEFAULT 65537,
  col18_reading REAL NOT NULL DEFAULT 65537,
  col19_reading REAL NOT NULL DEFAULT 65537,
  col20_reading REAL NOT NULL DEFAULT 65537,
  col21_reading REAL NOT NULL DEFAULT 65537,
  col22_reading REAL NOT NULL DEFAULT 65537,
  col23_reading REAL NOT NULL DEFAULT 65537,
  col24_reading REAL NOT NULL DEFAULT 65537,
  col25_reading REAL NOT NULL DEFAULT 65537,
  col26_reading REAL NOT NULL DEFAULT 65537,
  col27_reading REAL NOT NULL DEFAULT 65537,
  col28_reading REAL NOT NULL DEFAULT 65537,
  col29_reading REAL NOT NULL DEFAULT 65537,
  col30_reading REAL NOT NULL DEFAULT 65537,
  col31_reading REAL NOT NULL DEFAULT 65537,
  col32_reading REAL NOT NULL DEFAULT 65537,
  col33_reading REAL NOT NULL DEFAULT 65537,
  col34_reading REAL NOT NULL DEFAULT 65537,
  col35_reading REAL NOT NULL DEFAULT 65537,
  col36_reading REAL NOT NULL DEFAULT 65537,
  col37_reading REAL NOT NULL DEFAULT 65537,
  col38_reading REAL NOT NULL DEFAULT 65537,
  col39_reading REAL NOT NULL DEFAULT 65537,
  col40_reading REAL NOT NULL DEFAULT 65537,
  col41_reading REAL NOT NULL DEFAULT 65537,
  col42_reading REAL NOT NULL DEFAULT 65537,
  col43_reading REAL NOT NULL DEFAULT 65537,
  col44_reading REAL NOT NULL DEFAULT 65537,
  col45_reading REAL NOT NULL DEFAULT 65537,
  col46_reading REAL NOT NULL DEFAULT 65537,
  col47_reading REAL NOT NULL DEFAULT 65537,
  col48_reading REAL NOT NULL DEFAULT 65537,
  col49_reading REAL NOT NULL DEFAULT 65537,
  col50_reading REAL NOT NULL DEFAULT 65537,
  col51_reading REAL NOT NULL DEFAULT 65537,
  col52_reading REAL NOT NULL DEFAULT 65537,
  col53_reading REAL NOT NULL DEFAULT 65537,
  col54_reading REAL NOT NULL DEFAULT 65537,
  col55_reading REAL NOT NULL DEFAULT 65537,
  col56_reading REAL NOT NULL DEFAULT 65537,
  col57_reading REAL NOT NULL DEFAULT 65537,
  col58_reading REAL NOT NULL DEFAULT 65537,
  col59_reading REAL NOT NULL DEFAULT 65537,
  col60_reading REAL NOT NULL DEFAULT 65537
);
CREATE INDEX device_reading_time ON device_reading (device_id, record_time);

CREATE TABLE device_display_reading (
  device_id INTEGER NOT NULL,
  record_time DATETIME NOT NULL,
  record_time_mis INTEGER NOT NULL DEFAULT 0,
  data TEXT
);
CREATE INDEX device_display_reading_time ON device_display_reading (device_id, record_time);

CREATE TABLE device_alert (
  device_id INTEGER PRIMARY KEY,
  device_col1_min TEXT, device_col1_max TEXT, device_col1_alert INTEGER NOT NULL DEFAULT 0,
  device_col2_min TEXT, device_col2_max TEXT, device_col2_alert INTEGER NOT NULL DEFAULT 0,
  device_col3_min TEXT, device_col3_max TEXT, device_col3_alert INTEGER NOT NULL DEFAULT 0,
  device_col4_min TEXT, device_col4_max TEXT, device_col4_alert INTEGER NOT NULL DEFAULT 0,
  device_col5_min TEXT, device_col5_max TEXT, device_col5_alert INTEGER NOT NULL DEFAULT 0,
  device_col6_min TEXT, device_col6_max TEXT, device_col6_alert INTEGER NOT NULL DEFAULT 0,
  device_col7_min TEXT, device_col7_max TEXT, device_col7_alert INTEGER NOT NULL DEFAULT 0,
  device_col8_min TEXT, device_col8_max TEXT, device_col8_alert INTEGER NOT NULL DEFAULT 0,
  device_col9_min TEXT, device_col9_max TEXT, device_col9_alert INTEGER NOT NULL DEFAULT 0,
  device_col10_min TEXT, device_col10_max TEXT, device_col10_alert INTEGER NOT NULL DEFAULT 0,
  device_col11_min TEXT, device_col11_max TEXT, device_col11_alert INTEGER NOT NULL DEFAULT 0,
  device_col12_min TEXT, device_col12_max TEXT, device_col12_alert INTEGER NOT NULL DEFAULT 0,
  device_col13_min TEXT, device_col13_max TEXT, device_col13_alert INTEGER NOT NULL DEFAULT 0,
  device_col14_min TEXT, device_col14_max TEXT, device_col14_alert INTEGER NOT NULL DEFAULT 0,
  device_col15_min TEXT, device_col15_max TEXT, device_col15_alert INTEGER NOT NULL DEFAULT 0,
  device_col16_min TEXT, device_col16_max TEXT, device_col16_alert INTEGER NOT NULL DEFAULT 0,
  device_col17_min TEXT, device_col17_max TEXT, device_col17_alert INTEGER NOT NULL DEFAULT 0,
  device_col18_min TEXT, device_col18_max TEXT, device_col18_alert INTEGER NOT NULL DEFAULT 0,
  device_col19_min TEXT, device_col19_max TEXT, device_col19_alert INTEGER NOT NULL DEFAULT 0,
  device_col20_min TEXT, device_col20_max TEXT, device_col20_alert INTEGER NOT NULL DEFAULT 0,
  device_col21_min TEXT, device_col21_max TEXT, device_col21_alert INTEGER NOT NULL DEFAULT 0,
  device_col22_min TEXT, device_col22_max TEXT, device_col22_alert INTEGER NOT NULL DEFAULT 0,
  device_col23_min TEXT, device_col23_max TEXT, device_col23_alert INTEGER NOT NULL DEFAULT 0,
  device_col24_min TEXT, device_col24_max TEXT, device_col24_alert INTEGER NOT NULL DEFAULT 0,
  device_col25_min TEXT, device_col25_max TEXT, device_col25_alert INTEGER NOT NULL DEFAULT 0,
  device_col26_min TEXT, device_col26_max TEXT, device_col26_alert INTEGER NOT NULL DEFAULT 0,
  device_col27_min TEXT, device_col27_max TEXT, device_col27_alert INTEGER NOT NULL DEFAULT 0,
  device_col28_min TEXT, device_col28_max TEXT, device_col28_alert INTEGER NOT NULL DEFAULT 0,
  device_col29_min TEXT, device_col29_max TEXT, device_col29_alert INTEGER NOT NULL DEFAULT 0,
  device_col30_min TEXT, device_col30_max TEXT, device_col30_alert INTEGER NOT NULL DEFAULT 0,
  device_col31_min TEXT, device_col31_max TEXT, device_col31_alert INTEGER NOT NULL DEFAULT 0,
  device_col32_min TEXT, device_col32_max TEXT, device_col32_alert INTEGER NOT NULL DEFAULT 0,
  device_col33_min TEXT, device_col33_max TEXT, device_col33_alert INTEGER NOT NULL DEFAULT 0,
  device_col34_min TEXT, device_col34_max TEXT, device_col34_alert INTEGER NOT NULL DEFAULT 0,
  device_col35_min TEXT, device_col35_max TEXT, device_col35_alert INTEGER NOT NULL DEFAULT 0,
  device_col36_min TEXT, device_col36_max TEXT, device_col36_alert INTEGER NOT NULL DEFAULT 0,
  device_col37_min TEXT, device_col37_max TEXT, device_col37_alert INTEGER NOT NULL DEFAULT 0,
  device_col38_min TEXT, device_col38_max TEXT, device_col38_alert INTEGER NOT NULL DEFAULT 0,
  device_col39_min TEXT, device_col39_max TEXT, device_col39_alert INTEGER NOT NULL DEFAULT 0,
  device_col40_min TEXT, device_col40_max TEXT, device_col40_alert INTEGER NOT NULL DEFAULT 0,
  device_col41_min TEXT, device_col41_max TEXT, device_col41_alert INTEGER NOT NULL DEFAULT 0,
  device_col42_min TEXT, device_col42_max TEXT, device_col42_alert INTEGER NOT NULL DEFAULT 0,
  device_col43_min TEXT, device_col43_max TEXT, device_col43_alert INTEGER NOT NULL DEFAULT 0,
  device_col44_min TEXT, device_col44_max TEXT, device_col44_alert INTEGER NOT NULL DEFAULT 0,
  device_col45_min TEXT, device_col45_max TEXT, device_col45_alert INTEGER NOT NULL DEFAULT 0,
  device_col46_min TEXT, device_col46_max TEXT, device_col46_alert INTEGER NOT NULL DEFAULT 0,
  device_col47_min TEXT, device_col47_max TEXT, device_col47_alert INTEGER NOT NULL DEFAULT 0,
  device_col48_min TEXT, device_col48_max TEXT, device_col48_alert INTEGER NOT NULL DEFAULT 0,
  device_col49_min TEXT, device_col49_max TEXT, device_col49_alert INTEGER NOT NULL DEFAULT 0,
  device_col50_min TEXT, device_col50_max TEXT, device_col50_alert INTEGER NOT NULL DEFAULT 0,
  device_col51_min TEXT, device_col51_max TEXT, device_col51_alert INTEGER NOT NULL DEFAULT 0,
  device_col52_min TEXT, device_col52_max TEXT, device_col52_alert INTEGER NOT NULL DEFAULT 0,
  device_col53_min TEXT, device_col53_max TEXT, device_col53_alert INTEGER NOT NULL DEFAULT 0,
  device_col54_min TEXT, device_col54_max TEXT, device_col54_alert INTEGER NOT NULL DEFAULT 0,
  device_col55_min TEXT, device_col55_max TEXT, device_col55_alert INTEGER NOT NULL DEFAULT 0,
  device_col56_min TEXT, device_col56_max TEXT, device_col56_alert INTEGER NOT NULL DEFAULT 0,
  device_col57_min TEXT, device_col57_max TEXT, device_col57_alert INTEGER NOT NULL DEFAULT 0,
  device_col58_min TEXT, device_col58_max TEXT, device_col58_alert INTEGER NOT NULL DEFAULT 0,
  device_col59_min TEXT, device_col59_max TEXT, device_col59_alert INTEGER NOT NULL DEFAULT 0,
  device_col60_min TEXT, device_col60_max TEXT, device_col60_alert INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE device_color (
  device_id INTEGER PRIMARY KEY,
  device_col1_color TEXT,
  device_col2_color TEXT,
  device_col3_color TEXT,
  device_col4_color TEXT,
  device_col5_color TEXT,
  device_col6_color TEXT,
  device_col7_color TEXT,
  device_col8_color TEXT,
  device_col9_color TEXT,
  device_col10_color TEXT,
  device_col11_color TEXT,
  device_col12_color TEXT,
  device_col13_color TEXT,
  device_col14_color TEXT,
  device_col15_color TEXT,
  device_col16_color TEXT,
  device_col17_color TEXT,
  device_col18_color TEXT,
  device_col19_color TEXT,
  device_col20_color TEXT,
  device_col21_color TEXT,
  device_col22_color TEXT,
  device_col23_color TEXT,
  device_col24_color TEXT,
  device_col25_color TEXT,
  device_col26_color TEXT,
  device_col27_color TEXT,
  device_col28_color TEXT,
  device_col29_color TEXT,
  device_col30_color TEXT,
  device_col31_color TEXT,
  device_col32_color TEXT,
  device_col33_color TEXT,
  device_col34_color TEXT,
  device_col35_color TEXT,
  device_col36_color TEXT,
  device_col37_color TEXT,
  device_col38_color TEXT,
  device_col39_color TEXT,
  device_col40_color TEXT,
  device_col41_color TEXT,
  device_col42_color TEXT,
  device_col43_color TEXT,
  device_col44_color TEXT,
  device_col45_color TEXT,
  device_col46_color TEXT,
  device_col47_color TEXT,
  device_col48_color TEXT,
  device_col49_color TEXT,
  device_col50_color TEXT,
  device_col51_color TEXT,
  device_col52_color TEXT,
  device_col53_color TEXT,
  device_col54_color TEXT,
  device_col55_color TEXT,
  device_col56_color TEXT,
  device_col57_color TEXT,
  device_col58_color TEXT,
  device_col59_color TEXT,
  device_col60_color TEXT
);

CREATE TABLE email (
  email_id INTEGER PRIMARY KEY AUTOINCREMENT,
  email_address TEXT
);

CREATE TABLE device_email (
  device_id INTEGER NOT NULL,
  email_id INTEGER NOT NULL
);

CREATE TABLE email_template (
  email_language TEXT PRIMARY KEY,
  email_title TEXT,
  email_max_alert TEXT,
  email_min_alert TEXT,
  email_no_alert TEXT
);

CREATE TABLE system_user (
  su_id INTEGER PRIMARY KEY AUTOINCREMENT,
  su_login_name TEXT,
  su_password TEXT,
  su_fullname TEXT,
  su_expire_date DATETIME NOT NULL,
  su_active BOOLEAN NOT NULL DEFAULT 0,
  su_user_manage BOOLEAN NOT NULL DEFAULT 0,
  su_device_manage BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE user_device (
  ud_user_id INTEGER NOT NULL,
  ud_device_id INTEGER NOT NULL
);

CREATE TABLE command (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  device_id INTEGER NOT NULL,
  command_type TEXT,
  object_type TEXT,
  command TEXT,
  return_val TEXT,
  result INTEGER NOT NULL DEFAULT 0,
  submit_time DATETIME NOT NULL,
  expire_time DATETIME NOT NULL
);

CREATE TABLE custom_chart (
  chart_id INTEGER PRIMARY KEY AUTOINCREMENT,
  chart_name TEXT,
  period_from DATETIME,
  period_to DATETIME,
  is_realtime BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE chart_detail (
  chart_id INTEGER NOT NULL,
  line_number INTEGER NOT NULL,
  parent_line_number INTEGER NOT NULL DEFAULT 0,
  device_id INTEGER NOT NULL,
  device_column INTEGER NOT NULL,
  axis INTEGER NOT NULL DEFAULT 0,
  axis_max TEXT,
  axis_min TEXT,
  color TEXT,
  align_zero INTEGER NOT NULL DEFAULT 0,
  PRIMARY KEY (chart_id, line_number)
);

-- Settings read at start (the code's own defaults where it has one; language is required).
INSERT INTO setting VALUES ('language', 'en-US');
INSERT INTO setting VALUES ('temperature_unit', 'c');
INSERT INTO setting VALUES ('air_pressure_unit', 'hPa');
INSERT INTO setting VALUES ('housekeeping', '60');
INSERT INTO setting VALUES ('deleteExisting', 'Y');
INSERT INTO setting VALUES ('web_port', '80');
INSERT INTO setting VALUES ('web_user_max', '3');
INSERT INTO setting VALUES ('db_version', '1.0');

-- Device groups of the client's device bar; names are language keys. The add-device dialog lists
-- them sorted by name and picks index (id - 1), so the ids follow the name order.
INSERT INTO device_type VALUES (1, 'DATALOGGER');
INSERT INTO device_type VALUES (2, 'DMM');
INSERT INTO device_type VALUES (3, 'IR_GUN');

-- Definition ids as the server stamps them on detected devices and the client maps them to windows.
-- Column names are the quantity names ColumnWrapper takes for that id (and language keys).

INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column3_isCal)
  VALUES (1, 1, 'DL120TH', 0, 'TEMPERATURE', 'HUMIDITY', 'DEW_POINT', 1);
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name)
  VALUES (2, 1, 'DL100T', 0, 'TEMPERATURE');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column3_isCal)
  VALUES (3, 1, 'DL140TH', 0, 'TEMPERATURE', 'HUMIDITY', 'DEW_POINT', 1);
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name)
  VALUES (4, 1, 'DL180THP', 0, 'TEMPERATURE', 'HUMIDITY', 'AIR_PRESSURE');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name)
  VALUES (5, 1, 'DL160S', 1, 'SOUND_DBA', 'SOUND_DBC');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name)
  VALUES (6, 1, 'SL400', 1, 'SOUND_DBA', 'SOUND_DBC');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name)
  VALUES (7, 1, 'EL4000', 0, 'CURRENT', 'ACTIVE_POWER', 'APPARENT_POWER');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name, df_column5_name, df_column6_name, df_column7_name, df_column8_name, df_column9_name, df_column10_name, df_column11_name, df_column12_name, df_column13_name, df_column14_name, df_column15_name, df_column16_name, df_column17_name, df_column18_name, df_column19_name, df_column20_name, df_column21_name, df_column22_name, df_column23_name, df_column24_name, df_column25_name, df_column26_name, df_column27_name, df_column28_name, df_column29_name, df_column30_name, df_column31_name, df_column32_name, df_column33_name, df_column34_name, df_column35_name, df_column36_name, df_column37_name, df_column38_name, df_column39_name, df_column40_name, df_column41_name, df_column42_name, df_column43_name, df_column44_name, df_column45_name, df_column46_name, df_column47_name, df_column48_name, df_column49_name, df_column50_name, df_column51_name, df_column52_name, df_column53_name, df_column54_name)
  VALUES (8, 2, 'APPA503', 1, 'APPA_VOLT_AC_V', 'APPA_VOLT_AC_V_D', 'APPA_VOLT_AC_V_P', 'APPA_VOLT_DC_V', 'APPA_VOLT_DC_V_D', 'APPA_VOLT_DC_V_P', 'APPA_VOLT_ADC_V', 'APPA_VOLT_ADC_V_D', 'APPA_VOLT_ADC_V_P', 'APPA_VOLT_AC_MV', 'APPA_VOLT_AC_MV_D', 'APPA_VOLT_AC_MV_P', 'APPA_VOLT_DC_MV', 'APPA_VOLT_DC_MV_D', 'APPA_VOLT_DC_MV_P', 'APPA_VOLT_ADC_MV', 'APPA_VOLT_ADC_MV_D', 'APPA_VOLT_ADC_MV_P', 'APPA_RESIST', 'APPA_RESIST_D', 'APPA_RESIST_P', 'APPA_CONT_CHECK', 'APPA_CAP', 'APPA_CAP_D', 'APPA_CAP_P', 'APPA_DIODE', 'APPA_CURR_AC_MA', 'APPA_CURR_AC_MA_D', 'APPA_CURR_AC_MA_P', 'APPA_CURR_DC_MA', 'APPA_CURR_DC_MA_D', 'APPA_CURR_DC_MA_P', 'APPA_CURR_ADC_MA', 'APPA_CURR_ADC_MA_D', 'APPA_CURR_ADC_MA_P', 'APPA_CURR_AC_A', 'APPA_CURR_AC_A_D', 'APPA_CURR_AC_A_P', 'APPA_CURR_DC_A', 'APPA_CURR_DC_A_D', 'APPA_CURR_DC_A_P', 'APPA_CURR_ADC_A', 'APPA_CURR_ADC_A_D', 'APPA_CURR_ADC_A_P', 'APPA_DUTY_FACTOR', 'APPA_FREQ', 'APPA_FREQ_D', 'APPA_FREQ_P', 'APPA_TEMP_C', 'APPA_TEMP_C_D', 'APPA_TEMP_C_P', 'APPA_TEMP_F', 'APPA_TEMP_F_D', 'APPA_TEMP_F_P');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name, df_column5_name, df_column6_name, df_column7_name, df_column8_name, df_column9_name, df_column10_name, df_column11_name, df_column12_name, df_column13_name, df_column14_name, df_column15_name, df_column16_name, df_column17_name, df_column18_name, df_column19_name, df_column20_name, df_column21_name, df_column22_name, df_column23_name, df_column24_name, df_column25_name, df_column26_name, df_column27_name, df_column28_name, df_column29_name, df_column30_name, df_column31_name, df_column32_name, df_column33_name, df_column34_name, df_column35_name, df_column36_name, df_column37_name, df_column38_name, df_column39_name, df_column40_name, df_column41_name, df_column42_name, df_column43_name, df_column44_name, df_column45_name, df_column46_name, df_column47_name, df_column48_name, df_column49_name, df_column50_name, df_column51_name, df_column52_name, df_column53_name, df_column54_name)
  VALUES (9, 2, 'APPA505', 1, 'APPA_VOLT_AC_V', 'APPA_VOLT_AC_V_D', 'APPA_VOLT_AC_V_P', 'APPA_VOLT_DC_V', 'APPA_VOLT_DC_V_D', 'APPA_VOLT_DC_V_P', 'APPA_VOLT_ADC_V', 'APPA_VOLT_ADC_V_D', 'APPA_VOLT_ADC_V_P', 'APPA_VOLT_AC_MV', 'APPA_VOLT_AC_MV_D', 'APPA_VOLT_AC_MV_P', 'APPA_VOLT_DC_MV', 'APPA_VOLT_DC_MV_D', 'APPA_VOLT_DC_MV_P', 'APPA_VOLT_ADC_MV', 'APPA_VOLT_ADC_MV_D', 'APPA_VOLT_ADC_MV_P', 'APPA_RESIST', 'APPA_RESIST_D', 'APPA_RESIST_P', 'APPA_CONT_CHECK', 'APPA_CAP', 'APPA_CAP_D', 'APPA_CAP_P', 'APPA_DIODE', 'APPA_CURR_AC_MA', 'APPA_CURR_AC_MA_D', 'APPA_CURR_AC_MA_P', 'APPA_CURR_DC_MA', 'APPA_CURR_DC_MA_D', 'APPA_CURR_DC_MA_P', 'APPA_CURR_ADC_MA', 'APPA_CURR_ADC_MA_D', 'APPA_CURR_ADC_MA_P', 'APPA_CURR_AC_A', 'APPA_CURR_AC_A_D', 'APPA_CURR_AC_A_P', 'APPA_CURR_DC_A', 'APPA_CURR_DC_A_D', 'APPA_CURR_DC_A_P', 'APPA_CURR_ADC_A', 'APPA_CURR_ADC_A_D', 'APPA_CURR_ADC_A_P', 'APPA_DUTY_FACTOR', 'APPA_FREQ', 'APPA_FREQ_D', 'APPA_FREQ_P', 'APPA_TEMP_C', 'APPA_TEMP_C_D', 'APPA_TEMP_C_P', 'APPA_TEMP_F', 'APPA_TEMP_F_D', 'APPA_TEMP_F_P');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name, df_column5_name, df_column6_name, df_column7_name, df_column8_name, df_column9_name, df_column10_name, df_column11_name, df_column12_name, df_column13_name, df_column14_name, df_column15_name, df_column16_name, df_column17_name, df_column18_name, df_column19_name, df_column20_name, df_column21_name, df_column22_name, df_column23_name, df_column24_name, df_column25_name, df_column26_name, df_column27_name, df_column28_name, df_column29_name, df_column30_name, df_column31_name, df_column32_name, df_column33_name, df_column34_name, df_column35_name, df_column36_name, df_column37_name, df_column38_name)
  VALUES (10, 2, 'VC880', 1, 'VC880_AC_DC_V', 'VC880_AC_DC_V_D', 'VC880_AC_V', 'VC880_AC_V_D', 'VC880_DC_V', 'VC880_DC_V_D', 'VC880_DC_mV', 'VC880_DC_mV_D', 'VC880_AC_uA', 'VC880_AC_A', 'VC880_AC_mA', 'VC880_AC_uA_D', 'VC880_AC_A_D', 'VC880_AC_mA_D', 'VC880_RESIST', 'VC880_DIODE', 'VC880_DUTY', 'VC880_DC_uA', 'VC880_DC_A', 'VC880_DC_mA', 'VC880_DC_uA_D', 'VC880_DC_A_D', 'VC880_DC_mA_D', 'VC880_CAP_uF', 'VC880_CAP_mF', 'VC880_CAP_nF', 'VC880_CAP_uF_D', 'VC880_CAP_mF_D', 'VC880_CAP_nF_D', 'VC880_FREQ_Hz', 'VC880_FREQ_kHz', 'VC880_FREQ_mHz', 'VC880_IMP_O', 'VC880_IMP_kO', 'VC880_IMP_mO', 'VC880_TEMP_C', 'VC880_TEMP_F', 'VC880_AC_LP');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name, df_column5_name, df_column6_name, df_column7_name, df_column8_name, df_column9_name, df_column10_name, df_column11_name, df_column12_name, df_column13_name, df_column14_name, df_column15_name, df_column16_name, df_column17_name, df_column18_name, df_column19_name, df_column20_name, df_column21_name, df_column22_name, df_column23_name, df_column24_name, df_column25_name, df_column26_name, df_column27_name, df_column28_name, df_column29_name, df_column30_name, df_column31_name, df_column32_name, df_column33_name, df_column34_name, df_column35_name, df_column36_name, df_column37_name, df_column38_name)
  VALUES (11, 2, 'VC650BT', 1, 'VC880_AC_DC_V', 'VC880_AC_DC_V_D', 'VC880_AC_V', 'VC880_AC_V_D', 'VC880_DC_V', 'VC880_DC_V_D', 'VC880_DC_mV', 'VC880_DC_mV_D', 'VC880_AC_uA', 'VC880_AC_A', 'VC880_AC_mA', 'VC880_AC_uA_D', 'VC880_AC_A_D', 'VC880_AC_mA_D', 'VC880_RESIST', 'VC880_DIODE', 'VC880_DUTY', 'VC880_DC_uA', 'VC880_DC_A', 'VC880_DC_mA', 'VC880_DC_uA_D', 'VC880_DC_A_D', 'VC880_DC_mA_D', 'VC880_CAP_uF', 'VC880_CAP_mF', 'VC880_CAP_nF', 'VC880_CAP_uF_D', 'VC880_CAP_mF_D', 'VC880_CAP_nF_D', 'VC880_FREQ_Hz', 'VC880_FREQ_kHz', 'VC880_FREQ_mHz', 'VC880_IMP_O', 'VC880_IMP_kO', 'VC880_IMP_mO', 'VC880_TEMP_C', 'VC880_TEMP_F', 'VC880_AC_LP');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name)
  VALUES (12, 1, 'DL111K', 0, 'TEMPERATURE_C', 'TEMPERATURE_F');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name, df_column5_name, df_column6_name, df_column7_name, df_column8_name, df_column9_name, df_column10_name, df_column11_name, df_column12_name, df_column13_name, df_column14_name, df_column15_name, df_column16_name, df_column17_name, df_column18_name, df_column19_name, df_column20_name, df_column21_name, df_column22_name, df_column23_name, df_column24_name, df_column25_name, df_column26_name, df_column27_name, df_column28_name, df_column29_name, df_column30_name, df_column31_name, df_column32_name, df_column33_name, df_column34_name, df_column35_name, df_column36_name, df_column37_name, df_column38_name)
  VALUES (13, 2, 'VC890', 1, 'VC880_AC_DC_V', 'VC880_AC_DC_V_D', 'VC880_AC_V', 'VC880_AC_V_D', 'VC880_DC_V', 'VC880_DC_V_D', 'VC880_DC_mV', 'VC880_DC_mV_D', 'VC880_AC_uA', 'VC880_AC_A', 'VC880_AC_mA', 'VC880_AC_uA_D', 'VC880_AC_A_D', 'VC880_AC_mA_D', 'VC880_RESIST', 'VC880_DIODE', 'VC880_DUTY', 'VC880_DC_uA', 'VC880_DC_A', 'VC880_DC_mA', 'VC880_DC_uA_D', 'VC880_DC_A_D', 'VC880_DC_mA_D', 'VC880_CAP_uF', 'VC880_CAP_mF', 'VC880_CAP_nF', 'VC880_CAP_uF_D', 'VC880_CAP_mF_D', 'VC880_CAP_nF_D', 'VC880_FREQ_Hz', 'VC880_FREQ_kHz', 'VC880_FREQ_mHz', 'VC880_IMP_O', 'VC880_IMP_kO', 'VC880_IMP_mO', 'VC880_TEMP_C', 'VC880_TEMP_F', 'VC880_AC_LP');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name)
  VALUES (14, 1, 'DL171A', 0, 'CURRENT_MA');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name)
  VALUES (15, 1, 'DL171V', 0, 'VOLTAGE');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name, df_column5_name)
  VALUES (16, 1, 'DL186', 0, 'UNIT_MS', 'UNIT_ftMin', 'UNIT_KNOTS', 'UINIT_KMH', 'UINIT_MPH');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name, df_column5_name)
  VALUES (17, 3, 'IXDEBEX', 1, 'TEMPERATURE_IR_C', 'TEMPERATURE_IR_F', 'EMS', 'TEMPERATURE_TK_C', 'TEMPERATURE_TK_F');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name)
  VALUES (18, 1, 'DL178A', 1, 'XVALUE', 'YVALUE', 'ZVALUE', 'VECTOR_SUM');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name, df_column5_name, df_column6_name, df_column7_name, df_column8_name)
  VALUES (19, 1, 'PL125T4', 0, 'T1_C', 'T1_F', 'T2_C', 'T2_F', 'T3_C', 'T3_F', 'T4_C', 'T4_F');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name)
  VALUES (20, 1, 'PL125T2', 0, 'T1_C', 'T1_F', 'T2_C', 'T2_F');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name)
  VALUES (21, 1, 'DT185', 0, 'SOLAR');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name, df_column5_name, df_column6_name, df_column7_name, df_column8_name, df_column9_name, df_column10_name, df_column11_name, df_column12_name, df_column13_name, df_column14_name, df_column15_name, df_column16_name, df_column17_name, df_column18_name, df_column19_name, df_column20_name)
  VALUES (22, 1, 'DT187', 0, 'MAX_VALUE_MS', 'AVG_VALUE_MS', 'MIN_VALUE_MS', 'RT_VALUE_MS', 'MAX_VALUE_KMH', 'AVG_VALUE_KMH', 'MIN_VALUE_KMH', 'RT_VALUE_KMH', 'MAX_VALUE_MPH', 'AVG_VALUE_MPH', 'MIN_VALUE_MPH', 'RT_VALUE_MPH', 'MAX_VALUE_KNOT', 'AVG_VALUE_KNOT', 'MIN_VALUE_KNOT', 'RT_VALUE_KNOT', 'MAX_VALUE_FTMIN', 'AVG_VALUE_FTMIN', 'MIN_VALUE_FTMIN', 'RT_VALUE_FTMIN');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name)
  VALUES (23, 1, 'DT190', 0, 'WOOD_HUMIDITY', 'TEMPERATURE_C', 'TEMPERATURE_F', 'REL_HUMIDITY');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name, df_column5_name, df_column6_name, df_column7_name)
  VALUES (24, 1, 'DT172', 0, 'T1_C', 'T1_F', 'T2_C', 'T2_F', 'TEMPERATURE_C', 'TEMPERATURE_F', 'REL_HUMIDITY');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name)
  VALUES (25, 1, 'DL200T', 0, 'TEMPERATURE_C', 'TEMPERATURE_F', 'PAUSE');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name)
  VALUES (26, 1, 'DL210TH', 0, 'TEMPERATURE_C', 'TEMPERATURE_F', 'HUMIDITY', 'PAUSE');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name, df_column5_name, df_column6_name, df_column7_name)
  VALUES (27, 1, 'DL220THP', 0, 'TEMPERATURE_C', 'TEMPERATURE_F', 'HUMIDITY', 'AIR_PRESSURE_HPA', 'AIR_PRESSURE_MMHG', 'AIR_PRESSURE_KPA', 'PAUSE');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name)
  VALUES (28, 1, 'DT3852', 1, 'SOUND_DBA', 'SOUND_DBC');
INSERT INTO device_defination (df_id, df_device_type, df_device_name, df_have_real_time, df_column1_name, df_column2_name, df_column3_name, df_column4_name, df_column5_name)
  VALUES (29, 3, 'DL8878A', 1, 'TEMPERATURE_IR_C', 'TEMPERATURE_IR_F', 'EMS', 'TEMPERATURE_TK_C', 'TEMPERATURE_TK_F');

-- Row 0: the default curve colours (RRGGBB) for devices without their own.
INSERT INTO device_color (device_id, device_col1_color, device_col2_color, device_col3_color, device_col4_color, device_col5_color,
  device_col6_color, device_col7_color, device_col8_color, device_col9_color, device_col10_color)
  VALUES (0, 'FF0000', '0000FF', '008000', 'FF8000', '800080', '008080', '808000', '804000', 'FF00FF', '808080');

-- The alert mail text the server falls back to ({DEVICE}, {COLUMN}, {READING}, {TIME} are filled in).
INSERT INTO email_template VALUES ('en-US', 'Device alert',
  '{DEVICE}: {COLUMN} reading {READING} is above the maximum at {TIME}.',
  '{DEVICE}: {COLUMN} reading {READING} is below the minimum at {TIME}.',
  '{DEVICE}: {COLUMN} reading {READING} is back within the limits at {TIME}.');
