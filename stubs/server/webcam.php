<?php
/*
 * Stand-in for the product's server, its part for the operators' webcam pictures: a poll
 * (Listen) carries the client's queued pictures in p_webcam_pictures (PostDataHolder), each a
 * <picture userid="B64" webcam="B64" data="B64 image"/> element, joined by "<<>>". The server
 * keeps the newest picture of the operator who posted it; index.php?webcam=ID gives it back.
 */

function rv_create_webcam_tables($_db)
{
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('webcam_pictures') . ' (
        operator_id VARCHAR(64) NOT NULL PRIMARY KEY,
        picture MEDIUMBLOB NOT NULL,
        created INT NOT NULL DEFAULT 0) DEFAULT CHARSET=utf8mb4');
}

/** Stores the webcam pictures of the posting operator that the post carries. */
function rv_store_webcam_pictures($_db, $_operator)
{
    foreach (explode('<<>>', rv_post('p_webcam_pictures')) as $element) {
        if (!preg_match_all('/\s([a-z]+)="([^"]*)"/', $element, $matches, PREG_SET_ORDER))
            continue;
        $attributes = array();
        foreach ($matches as $match)
            $attributes[$match[1]] = base64_decode($match[2], true);
        if (!isset($attributes['userid'], $attributes['data']) || $attributes['userid'] !== $_operator['id'] || $attributes['data'] === false || $attributes['data'] === '')
            continue;
        rv_query($_db, 'REPLACE INTO ' . rv_table('webcam_pictures') . ' (operator_id, picture, created) VALUES (?, ?, ?)',
            array($_operator['id'], $attributes['data'], time()));
    }
}

/** Answers index.php?webcam=ID with the operator's newest webcam picture, 404 without one. */
function rv_send_webcam_picture($_id)
{
    $db = rv_db();
    $rows = $db === null ? array() : rv_query($db, 'SELECT picture FROM ' . rv_table('webcam_pictures') . ' WHERE operator_id = ?', array($_id));
    if (count($rows) == 0)
        rv_fail(404, 'no webcam picture');
    header('Content-Type: image/jpeg');
    echo $rows[0]['picture'];
    exit;
}
