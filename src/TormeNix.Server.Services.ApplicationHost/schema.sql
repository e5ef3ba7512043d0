-- TormeNix schema: applied by the host at start when its tables are missing.
create table campaign (id serial primary key, name text not null);
create table keyword (id serial primary key, name text not null);
create table site (id serial primary key, url text not null);
create table country (id serial primary key, code text not null, name text not null, google_top_level_domain text not null);
create table proxy (id serial primary key, name text, address text, port int not null, login text, password text, description text);
create table country_proxy (
  id serial primary key,
  country_id int not null references country,
  proxy_id int not null references proxy on delete cascade);
create table check_item (
  id serial primary key,
  keyword_id int not null references keyword,
  site_id int not null references site,
  country_id int not null references country,
  proxy_id int references proxy on delete set null,
  campaign_id int references campaign on delete set null,
  get_google_rank boolean not null,
  get_bing_rank boolean not null,
  marked_for_check boolean not null,
  notification_treshold_top int,
  notification_treshold_bottom int,
  last_stat_id int);
create table statistic (
  id serial primary key,
  check_item_id int not null references check_item on delete cascade,
  google_position int,
  bing_position int,
  google_change int,
  bing_change int,
  check_date timestamp not null,
  comment text);
alter table check_item add foreign key (last_stat_id) references statistic on delete set null;

-- Countries are reference data that no command creates.
insert into country (code, name, google_top_level_domain) values
  ('US', 'United States', 'com'),
  ('GB', 'United Kingdom', 'co.uk'),
  ('FR', 'France', 'fr'),
  ('DE', 'Germany', 'de'),
  ('ES', 'Spain', 'es'),
  ('IT', 'Italy', 'it'),
  ('CA', 'Canada', 'ca'),
  ('AU', 'Australia', 'com.au');
