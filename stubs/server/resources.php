<?php
/*
 * Stand-in for the product's own server (see lib.php): the operator client's knowledge base,
 * the bots' answers and password changes. It keeps the knowledge-base items the client uploads
 * (SendResources, p_resources) and sends them back with the poll (the area resources, the items
 * edited after the end time the client posts in p_ext_rse); it takes the new passwords
 * (passchangerequests) and the bots' answers (p_botfeeds) that a poll carries.
 */

define('RV_ACTION_SEND_RESOURCES', 11);

/** The tables of the knowledge base and the bots' answers (rv_create_tables). */
function rv_create_resource_tables($_db)
{
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('resources') . ' (
        id VARCHAR(64) NOT NULL PRIMARY KEY,
        parent_id VARCHAR(64) NOT NULL DEFAULT \'\',
        title VARCHAR(255) NOT NULL DEFAULT \'\',
        value MEDIUMTEXT NOT NULL,
        type TINYINT NOT NULL DEFAULT 0,
        owner_id VARCHAR(64) NOT NULL DEFAULT \'\',
        editor_id VARCHAR(64) NOT NULL DEFAULT \'\',
        tags TEXT NOT NULL,
        languages VARCHAR(255) NOT NULL DEFAULT \'\',
        rank INT NOT NULL DEFAULT 0,
        size BIGINT NOT NULL DEFAULT 0,
        discarded TINYINT NOT NULL DEFAULT 0,
        is_public TINYINT NOT NULL DEFAULT 0,
        fulltext_search TINYINT NOT NULL DEFAULT 0,
        bot_access TINYINT NOT NULL DEFAULT 0,
        shortcut VARCHAR(64) NOT NULL DEFAULT \'\',
        edited INT NOT NULL DEFAULT 0) DEFAULT CHARSET=utf8mb4');
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('bot_feeds') . ' (
        id VARCHAR(64) NOT NULL PRIMARY KEY,
        bot_id VARCHAR(64) NOT NULL,
        resource_id VARCHAR(64) NOT NULL DEFAULT \'\',
        answer TEXT NOT NULL,
        search_type TINYINT NOT NULL DEFAULT 0,
        tags TEXT NOT NULL,
        languages VARCHAR(255) NOT NULL DEFAULT \'\',
        new_window TINYINT NOT NULL DEFAULT 0,
        INDEX (bot_id)) DEFAULT CHARSET=utf8mb4');
}

/** The parts of a posted list (PostDataHolder's splitter). */
function rv_post_parts($_key)
{
    $value = rv_post($_key);
    return $value === '' ? array() : explode('<<>>', $value);
}

/**
 * The elements named _name of a posted list part, as the client writes them (attribute values
 * and texts Base64, so no quotes or angle brackets inside): each an array of its attributes,
 * decoded, with its decoded text under '' and its inner XML under '<>'.
 */
function rv_post_elements($_text, $_name)
{
    $elements = array();
    preg_match_all('/<' . $_name . '((?:\s+[a-z]+="[^"]*")*)\s*(?:\/>|>(.*?)<\/' . $_name . '>)/s', $_text, $matches, PREG_SET_ORDER);
    foreach ($matches as $match) {
        $element = array('' => isset($match[2]) ? (string)base64_decode($match[2]) : '', '<>' => isset($match[2]) ? $match[2] : '');
        preg_match_all('/([a-z]+)="([^"]*)"/', $match[1], $attributes, PREG_SET_ORDER);
        foreach ($attributes as $attribute)
            $element[$attribute[1]] = (string)base64_decode($attribute[2]);
        $elements[] = $element;
    }
    return $elements;
}

/** An attribute of a posted element; empty when missing. */
function rv_value($_element, $_name)
{
    return isset($_element[$_name]) ? $_element[$_name] : '';
}

/**
 * What a poll of the operator carries for this file: new passwords (the operator's own:
 * "id<<>>MD5" pairs) and the bots' answers lists (each replaces the bot's answers).
 */
function rv_take_client_posts($_db, $_operator)
{
    $parts = rv_post_parts('passchangerequests');
    for ($i = 0; $i + 1 < count($parts); $i += 2) {
        $password = strtolower($parts[$i + 1]);
        if ($parts[$i] === $_operator['id'] && preg_match('/^[0-9a-f]{32}$/', $password))
            rv_query($_db, 'UPDATE ' . rv_table('operators') . ' SET password = ? WHERE id = ?', array($password, $_operator['id']));
    }
    foreach (rv_post_parts('p_botfeeds') as $part)
        foreach (rv_post_elements($part, 'botfeeds') as $list) {
            $bot = rv_value($list, 'bid');
            if ($bot === '')
                continue;
            rv_query($_db, 'DELETE FROM ' . rv_table('bot_feeds') . ' WHERE bot_id = ?', array($bot));
            foreach (rv_post_elements($list['<>'], 'feed') as $feed)
                rv_query($_db, 'REPLACE INTO ' . rv_table('bot_feeds') . ' (id, bot_id, resource_id, answer, search_type, tags, languages, new_window) VALUES (?, ?, ?, ?, ?, ?, ?, ?)',
                    array(rv_value($feed, 'id'), $bot, rv_value($feed, 'rid'), $feed[''], (int)rv_value($feed, 'st'),
                        rv_value($feed, 'tags'), rv_value($feed, 'langs'), rv_value($feed, 'nw') === '1' ? 1 : 0));
        }
}

/** SendResources: the knowledge-base items the operator changed, edited now by the operator. */
function rv_send_resources()
{
    $db = rv_db();
    if ($db === null)
        rv_answer(RV_DB);
    $operator = rv_session($db);
    $now = time();
    $count = 0;
    foreach (rv_post_parts('p_resources') as $part)
        foreach (rv_post_elements($part, 'r') as $item) {
            if (rv_value($item, 'id') === '')
                continue;
            $owner = rv_value($item, 'oid');
            rv_query($db, 'REPLACE INTO ' . rv_table('resources') . ' (id, parent_id, title, value, type, owner_id, editor_id, tags, languages, rank, size, discarded, is_public, fulltext_search, bot_access, shortcut, edited)'
                . ' VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)',
                array(rv_value($item, 'id'), rv_value($item, 'pid'), rv_value($item, 't'), $item[''], (int)rv_value($item, 'type'),
                    $owner === '' ? $operator['id'] : $owner, $operator['id'], rv_value($item, 'tags'), rv_value($item, 'langs'), (int)rv_value($item, 'rank'),
                    (int)rv_value($item, 'size'), rv_value($item, 'discarded') === 'true' ? 1 : 0, rv_value($item, 'ispub') === 'true' ? 1 : 0,
                    rv_value($item, 'fts') === 'true' ? 1 : 0, rv_value($item, 'robbas') === 'true' ? 1 : 0, rv_value($item, 'scut'), $now));
            $count++;
        }
    rv_answer(RV_SUCCEEDED, '<resources' . rv_attr('count', $count) . rv_attr('time', $now) . '/>');
}

/**
 * What the knowledge base holds, for the hashcode of all areas (rv_areas): its newest edit and
 * its number of items, so that a poll with an older hashcode gets the items edited since.
 */
function rv_resources_stamp($_db)
{
    $row = rv_query($_db, 'SELECT MAX(edited) AS edited, COUNT(*) AS items FROM ' . rv_table('resources'))[0];
    return $row['edited'] . '/' . $row['items'];
}

/**
 * The poll's resources area: the items edited after the end time the client holds them up to
 * (p_ext_rse), in the form the client's QrdItem reads; empty when there are none.
 */
function rv_resources_area($_db)
{
    $end = rv_post('p_ext_rse');
    $items = '';
    foreach (rv_query($_db, 'SELECT * FROM ' . rv_table('resources') . ' WHERE edited > ? ORDER BY edited, id', array(ctype_digit($end) ? $end : '0')) as $row)
        $items .= '<r' . rv_attr('t', $row['title']) . rv_attr('id', $row['id']) . rv_attr('pid', $row['parent_id'])
            . rv_attr('oid', $row['owner_id']) . rv_attr('eid', $row['editor_id']) . rv_attr('tags', $row['tags'])
            . rv_attr('type', $row['type']) . rv_attr('e', $row['edited']) . rv_attr('rank', $row['rank'])
            . rv_attr('discarded', $row['discarded'] ? 'true' : 'false') . rv_attr('size', $row['size'])
            . rv_attr('langs', $row['languages']) . rv_attr('ispub', $row['is_public'] ? 'true' : 'false')
            . rv_attr('fts', $row['fulltext_search'] ? 'true' : 'false') . rv_attr('robbas', $row['bot_access'] ? 'true' : 'false')
            . rv_attr('scut', $row['shortcut']) . '>' . base64_encode($row['value']) . '</r>';
    return $items === '' ? '' : '<resources>' . $items . '</resources>';
}
